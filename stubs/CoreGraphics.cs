// Stand-in for the macOS CoreGraphics framework, which this machine lacks: only the geometry src/ uses.
namespace CoreGraphics
{
	public struct CGPoint
	{
		public double X, Y;
		public CGPoint (double x, double y) { X = x; Y = y; }
		public override string ToString () => $"({X}, {Y})";
	}

	public struct CGSize
	{
		public double Width, Height;
		public CGSize (double width, double height) { Width = width; Height = height; }
	}

	public struct CGRect
	{
		public double X { get; set; }
		public double Y { get; set; }
		public double Width { get; set; }
		public double Height { get; set; }
		public CGRect (double x, double y, double width, double height) { X = x; Y = y; Width = width; Height = height; }
		public double Left => X;
		public double Right => X + Width;
		public double Top => Y;
		public double Bottom => Y + Height;
		public static readonly CGRect Empty;
		public override string ToString () => $"({X}, {Y}, {Width}, {Height})";
	}
}
