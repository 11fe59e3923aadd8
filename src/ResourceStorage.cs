/*
 * Colours shared by the views.
 */
using AppKit;

namespace XamarinProfiler.Mac
{
	public static class ResourceStorage
	{
		public static NSColor PropertyPadBorderColor { get; } = NSColor.FromRgba(0.85f, 0.85f, 0.85f, 1.0f);
	}
}
