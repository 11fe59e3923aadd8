/*
 * Paints a white-to-light-grey gradient over the default header drawing, then draws the title in a
 * mini system font, vertically centred.
 */
using System;
using AppKit;
using Foundation;
using CoreGraphics;
using Xamarin.DataEngine.Mac;

namespace XamarinProfiler.Mac.Views
{
	[Register("GradientTableHeaderCell")]
	public class GradientTableHeaderCell : NSTableHeaderCell
	{
		public GradientTableHeaderCell(nint handle) : base(handle)
		{
			Initialize();
		}

		[Export("init:")]
		public GradientTableHeaderCell()
		{
			Initialize();
		}

		private void Initialize()
		{
		}

		public override void DrawWithFrame(CGRect cellFrame, NSView inView)
		{
			// The gradient drawn afterwards covers whatever the base class painted inside
			// cellFrame.
			base.DrawWithFrame(cellFrame, inView);

			var gradient = new NSGradient(new NSColor[]
			{
				NSColor.White,
				NSColor.FromRgba(0.95f, 0.95f, 0.95f, 1.0f)
			});
			gradient.DrawInRect(cellFrame, 90);

			if (!string.IsNullOrEmpty (Title)) {
				var titleString = new NSString (Title);
				// Height is cast to int before halving, so a 17-point header gives 17/2 = 8, then
				// 8 - 6 = 2, centring the 12-point text rectangle.
				titleString.DrawString (new CGRect {
					X = 5,
					Y = (int)cellFrame.Height/2 - 6,
					Width = cellFrame.Width - 10,
					Height = 12
				}, NSDictionary.FromObjectAndKey (FontExtensions.GetMiniSystemFont (false), NSStringAttributeKey.Font));
			}
		}
	}
}
