/*
 * System fonts at AppKit's mini and small control sizes, bold or not.
 */
using AppKit;

namespace Xamarin.DataEngine.Mac
{
	public static class FontExtensions
	{
		public static NSFont GetMiniSystemFont(bool bold) => GetSystemFont(NSControlSize.Mini, bold);

		public static NSFont GetSmallSystemFont(bool bold) => GetSystemFont(NSControlSize.Small, bold);

		static NSFont GetSystemFont(NSControlSize size, bool bold)
		{
			var points = NSFont.SystemFontSizeForControlSize(size);
			return bold ? NSFont.BoldSystemFontOfSize(points) : NSFont.SystemFontOfSize(points);
		}
	}
}
