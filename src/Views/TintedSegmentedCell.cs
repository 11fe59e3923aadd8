/*
 * Custom-draws each segment of a segmented control in one of two modes chosen by DrawTabLines: tab
 * mode fills selected and unselected segments with different colors, while underline mode uses one
 * fill and draws a line under the selected segment. Each segment paints background, then image,
 * then label, so later layers cover earlier ones.
 */
using System;
using AppKit;
using Xamarin.DataEngine.Mac;
using CoreGraphics;
using Foundation;

namespace XamarinProfiler.Mac.Views
{
	[Register ("TintedSegmentedCell")]
	public class TintedSegmentedCell : NSSegmentedCell
	{
		public bool DrawTabLines {
			get;
			set;
		} = true;

		public TintedSegmentedCell (IntPtr handle) : base (handle)
		{
			Initialize();
		}

		[Export ("init")]
		public TintedSegmentedCell()
		{
			Initialize();
		}

		void Initialize()
		{
		}

		public override void DrawSegment (nint segment, CGRect frame, NSView controlView)
		{
			CGRect backgroundRect;

			if (DrawTabLines) {
				if (segment == base.SelectedSegment) {
					NSColor.ControlBackground.SetFill();
					// Example: a selected frame of (10, 0, 60, 20) becomes (2, -1, 76, 22), and
					// the int casts keep the edges on whole points.
					backgroundRect = new CGRect ((int)frame.Left - 8, (int)frame.Top - 1, (int)frame.Width + 16, (int)frame.Height + 2);
				} else {
					NSColor.SecondarySelectedControl.SetFill();
					backgroundRect = new CGRect ((int)frame.Left - 8, (int)frame.Top, (int)frame.Width + 16, (int)frame.Height);
				}
			} else {
				NSColor.ControlBackground.SetFill();
				backgroundRect = new CGRect ((int)frame.Left - 10, (int)frame.Top - 10, (int)frame.Width + 20, (int)frame.Height + 20);
			}

			NSBezierPath.FillRect (backgroundRect);
			
			var image = base.GetImageForSegment (segment);

			if (image != null) {
				// Unselected images draw at half opacity.
				image.Draw (new CGRect ((int)frame.Left, (int)frame.Top + 2, (int)image.Size.Width, (int)image.Size.Height), CGRect.Empty, NSCompositingOperation.SourceOver, (segment == base.SelectedSegment) ? 1 : .5f, true, null);
			}
			
			var line = new NSString (base.GetLabel (segment) ?? string.Empty);

			// When an image exists, the text starts at the image width plus 3 and loses that
			// width, so it sits beside the image.
			line.DrawInRect (new CGRect ((int)frame.Left + ((image != null) ? (int)image.Size.Width + 3 : 0), (int)frame.Top + 3, (int)frame.Width - ((image != null) ? (int)image.Size.Width : 0), (int)frame.Height), NSDictionary.FromObjectsAndKeys (new NSObject[] { FontExtensions.GetSmallSystemFont(false),
				(segment == base.SelectedSegment) ? NSColor.ControlText : NSColor.DisabledControlText },
				new NSObject[] { NSStringAttributeKey.Font, NSStringAttributeKey.ForegroundColor }));

			// Underline mode marks only the selected segment.
			if (!DrawTabLines && segment == base.SelectedSegment) {
				DrawingExtensions.DrawLine (frame.Left - 8, frame.Height + 7, frame.X + frame.Width + 16, frame.Height + 7, 2, NSColor.ControlDarkShadow);
			}
		}
	}
}
