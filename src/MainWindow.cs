/*
 * Registers a plain AppKit main window that can only be created from a native handle.
 */
using System;
using Foundation;
using AppKit;

namespace XamarinProfiler.Mac
{
	[Register("MainWindow")]
	public class MainWindow : NSWindow
	{
		#region Public Constructors

		public MainWindow(IntPtr handle) : base(handle) { }
		#endregion
	}
}
