using System;
using AppKit;
using CoreGraphics;
using XamarinProfiler.Mac.Views;
using Xunit;

// The drawing log is shared, so every test that draws stays in this class, whose tests run one by one.
public class DrawingTests
{
	public DrawingTests () => DrawingLog.Lines.Clear ();

	[Fact]
	public void HeaderCellDrawsGradientThenTitleInMiniFont ()
	{
		var cell = new GradientTableHeaderCell { Title = "Name" };
		cell.DrawWithFrame (new CGRect (0, 0, 100, 17), null);
		cell.Title = "";
		cell.DrawWithFrame (new CGRect (0, 0, 100, 17), null);
		var gradient = "gradient white to rgba(0.95, 0.95, 0.95, 1) (0, 0, 100, 17) angle 90";
		Assert.Equal (new[] { gradient, "text \"Name\" (5, 2, 90, 12) system 9 ", gradient }, DrawingLog.Lines);
	}

	[Fact]
	public void SegmentedCellDrawsTabsAndUnderline ()
	{
		var cell = new TintedSegmentedCell (IntPtr.Zero) { SelectedSegment = 0 };
		cell.SetImage (new NSImage (new CGSize (16, 16)), 0);
		cell.SetImage (new NSImage (new CGSize (16, 16)), 1);
		cell.SetLabel ("Calls", 0);
		foreach (var tabs in new[] { true, false }) {
			cell.DrawTabLines = tabs;
			cell.DrawSegment (0, new CGRect (10, 0, 60, 20), null);
			cell.DrawSegment (1, new CGRect (70, 0, 60, 20), null);
		}
		Assert.Equal (new[] {
			"fill (2, -1, 76, 22) controlBackground", "image (10, 2, 16, 16) alpha 1", "text \"Calls\" (29, 3, 44, 20) system 11 controlText",
			"fill (62, 0, 76, 20) secondarySelectedControl", "image (70, 2, 16, 16) alpha 0.5", "text \"\" (89, 3, 44, 20) system 11 disabledControlText",
			"fill (0, -10, 80, 40) controlBackground", "image (10, 2, 16, 16) alpha 1", "text \"Calls\" (29, 3, 44, 20) system 11 controlText",
			"line (2, 27) (86, 27) width 2 controlDarkShadow",
			"fill (60, -10, 80, 40) controlBackground", "image (70, 2, 16, 16) alpha 0.5", "text \"\" (89, 3, 44, 20) system 11 disabledControlText",
		}, DrawingLog.Lines);
	}

	[Fact]
	public void LineSeparatorSizesFlagsAndStrokesItsLine ()
	{
		var separator = new LineSeparator { Frame = new CGRect (10, 5, 200, 4) };
		Assert.Equal (4, separator.IntrinsicContentSize.Height);
		separator.Height = 2;
		Assert.Equal ((2.0, true, true), (separator.IntrinsicContentSize.Height, separator.NeedsLayout, separator.NeedsDisplay));
		separator.DrawRect (separator.Frame);
		Assert.Equal (new[] { "line (0, 0) (200, 0) width 1 rgba(0.85, 0.85, 0.85, 1)" }, DrawingLog.Lines);
	}
}
