/*
 * Holds optional per-side padding values, where a null side means no value was given.
 */
using AppKit;
using CoreGraphics;

namespace XamarinProfiler.Mac.Views
{
	public class ViewPadding
	{
		public int? Top {
			get;
			set;
		}

		public int? Left {
			get;
			set;
		}

		public int? Right {
			get;
			set;
		}

		public int? Bottom {
			get;
			set;
		}

		/// <summary>
		/// Parameters run left, top, right, bottom, unlike the property order.
		/// </summary>
		public ViewPadding (int? left = null, int? top = null, int? right = null, int? bottom = null)
		{
			this.Left = left;
			this.Top = top;
			this.Right = right;
			this.Bottom = bottom;
		}
	}
}
