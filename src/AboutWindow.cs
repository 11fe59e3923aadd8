/*
 * Registers an AppKit window that can be built from a native handle or unarchived from a coder;
 * its nib wake-up just runs the base behavior.
 */
using System;
using AppKit;
using Foundation;

namespace XamarinProfiler.Mac
{
	[Register("AboutWindow")]
	public class AboutWindow : NSWindow
	{
		#region Public Constructors

		public AboutWindow(IntPtr handle) : base(handle) { }
		[Export("initWithCoder:")]
		public AboutWindow(NSCoder coder) : base(coder) { }
		#endregion

		#region Public Methods
		public override void AwakeFromNib()
		{
			base.AwakeFromNib();
		}
		#endregion
	}
}
