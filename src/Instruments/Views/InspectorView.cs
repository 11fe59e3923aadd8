/*
 * A view shown in the inspector area, carrying the image and label of its tab.
 */
using AppKit;

namespace XamarinProfiler.Mac.Instruments.Views
{
	public class InspectorView : NSView
	{
		public NSImage Image { get; set; }

		public string Label { get; set; }
	}
}
