/*
 * Strokes one straight line of a given width and colour.
 */
using AppKit;
using CoreGraphics;

namespace Xamarin.DataEngine.Mac
{
	public static class DrawingExtensions
	{
		public static void DrawLine(double x1, double y1, double x2, double y2, double width, NSColor color)
		{
			var path = new NSBezierPath { LineWidth = width };
			path.MoveTo(new CGPoint(x1, y1));
			path.LineTo(new CGPoint(x2, y2));
			color.SetStroke();
			path.Stroke();
		}
	}
}
