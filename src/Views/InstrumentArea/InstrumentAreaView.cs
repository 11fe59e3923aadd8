/*
 * Turns left and right arrow key presses into events that carry the key event, and hands every
 * other key to the base NSView handling.
 */
using System;

using AppKit;
using Foundation;

namespace XamarinProfiler.Mac.Views.InstrumentArea
{
	[Register ("InstrumentAreaView")]
	public class InstrumentAreaView : NSView
	{
		public InstrumentAreaView (IntPtr handle) : base (handle)
		{
			Initialize ();
		}

		[Export ("initWithCoder:")]
		public InstrumentAreaView (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		void Initialize ()
		{
		}

		public event EventHandler<NSEvent> LeftArrowKeyPressed;
		public event EventHandler<NSEvent> RightArrowKeyPressed;

		public override void KeyDown (NSEvent theEvent)
		{
			switch ((NSKey)theEvent.KeyCode) {
			case NSKey.LeftArrow:
				LeftArrowKeyPressed?.Invoke (this, theEvent);
				break;
			case NSKey.RightArrow:
				RightArrowKeyPressed?.Invoke (this, theEvent);
				break;
			// Arrow keys never reach base.KeyDown, even with no handler attached, so they are
			// consumed here and not passed up the responder chain.
			default:
				base.KeyDown (theEvent);
				break;
			}
		}

		void ReleaseDesignerOutlets ()
		{
		}
	}
}
