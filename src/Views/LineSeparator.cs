/*
 * A thin auto-layout view whose intrinsic height is Height, 4 by default, and which strokes one
 * horizontal line in Color along y = 0.
 */
using AppKit;
using CoreGraphics;
using Foundation;

namespace XamarinProfiler.Mac.Views
{
	internal class LineSeparator : NSView
	{
		private int height = 4;

		public NSColor Color { get; set; } = ResourceStorage.PropertyPadBorderColor;

		public int Height {
			get => height;
			// Flags layout and display so the new intrinsic height and the drawing both take
			// effect.
			set {
				height = value;
				NeedsLayout = true;
				NeedsDisplay = true;
			}
		}

		public override CGSize IntrinsicContentSize => new CGSize (base.IntrinsicContentSize.Width, this.Height);

		public LineSeparator()
		{
			this.TranslatesAutoresizingMaskIntoConstraints = false;
		}

		public override void DrawRect (CGRect dirtyRect)
		{
			Color.Set ();
			NSBezierPath.StrokeLine (new CGPoint (Bounds.Left, 0), new CGPoint (Bounds.Right, 0));
		}
	}
}
