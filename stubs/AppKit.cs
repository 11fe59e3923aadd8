// Stand-in for the macOS AppKit framework, which this machine lacks: the members src/ calls. Views,
// text and events keep real state; there is no renderer, so drawing calls are written to DrawingLog.
using System;
using System.Collections.Generic;
using CoreGraphics;
using Foundation;

namespace AppKit
{
	public enum NSUserInterfaceLayoutOrientation { Horizontal, Vertical }
	public enum NSStackViewDistribution { GravityAreas = -1 }
	public enum NSTextAlignment { Left, Center, Right }
	public enum NSCompositingOperation { SourceOver = 2 }
	public enum NSControlSize { Regular, Small, Mini }
	public enum NSKey { Return = 0x24, LeftArrow = 0x7B, RightArrow = 0x7C }

	// Each drawing call appends one line: what was drawn, where, in which colour, font and text.
	public static class DrawingLog
	{
		public static List<string> Lines { get; } = new List<string> ();
		internal static NSColor Fill, Stroke;
		internal static void Add (string line) => Lines.Add (line);
	}

	public static class NSStringAttributeKey
	{
		public static NSString Font { get; } = new NSString ("NSFont");
		public static NSString ForegroundColor { get; } = new NSString ("NSColor");
	}

	public class NSColor : NSObject
	{
		readonly string name;
		NSColor (string name) { this.name = name; }
		public static NSColor White { get; } = new NSColor ("white");
		public static NSColor ControlBackground { get; } = new NSColor ("controlBackground");
		public static NSColor SecondarySelectedControl { get; } = new NSColor ("secondarySelectedControl");
		public static NSColor ControlText { get; } = new NSColor ("controlText");
		public static NSColor DisabledControlText { get; } = new NSColor ("disabledControlText");
		public static NSColor ControlDarkShadow { get; } = new NSColor ("controlDarkShadow");
		public static NSColor FromRgba (float red, float green, float blue, float alpha) => new NSColor ($"rgba({red}, {green}, {blue}, {alpha})");
		public void Set () { SetFill (); SetStroke (); }
		public void SetFill () => DrawingLog.Fill = this;
		public void SetStroke () => DrawingLog.Stroke = this;
		public override string ToString () => name;
	}

	public class NSFont : NSObject
	{
		readonly bool bold;
		NSFont (double size, bool bold) { PointSize = size; this.bold = bold; }
		public double PointSize { get; }
		public static NSFont SystemFontOfSize (double size) => new NSFont (size, false);
		public static NSFont BoldSystemFontOfSize (double size) => new NSFont (size, true);
		public static double SystemFontSizeForControlSize (NSControlSize size) => size == NSControlSize.Mini ? 9 : size == NSControlSize.Small ? 11 : 13;
		public override string ToString () => (bold ? "bold system " : "system ") + PointSize;
	}

	public class NSImage : NSObject
	{
		public NSImage (CGSize size) { Size = size; }
		public CGSize Size { get; set; }
		public void Draw (CGRect dstRect, CGRect srcRect, NSCompositingOperation op, double delta, bool respectFlipped, NSDictionary hints) =>
			DrawingLog.Add ($"image {dstRect} alpha {delta}");
	}

	public class NSGradient : NSObject
	{
		readonly NSColor[] colors;
		public NSGradient (NSColor[] colors) { this.colors = colors; }
		public void DrawInRect (CGRect rect, double angle) => DrawingLog.Add ($"gradient {string.Join<NSColor> (" to ", colors)} {rect} angle {angle}");
	}

	public class NSBezierPath : NSObject
	{
		readonly List<string> segments = new List<string> ();
		CGPoint current;
		public double LineWidth { get; set; } = 1;
		public static void FillRect (CGRect rect) => DrawingLog.Add ($"fill {rect} {DrawingLog.Fill}");
		public static void StrokeLine (CGPoint from, CGPoint to)
		{
			var path = new NSBezierPath ();
			path.MoveTo (from);
			path.LineTo (to);
			path.Stroke ();
		}
		public void MoveTo (CGPoint point) => current = point;
		public void LineTo (CGPoint point) { segments.Add ($"line {current} {point}"); current = point; }
		public void Stroke () { foreach (var segment in segments) DrawingLog.Add ($"{segment} width {LineWidth} {DrawingLog.Stroke}"); }
	}

	public class NSEvent : NSObject
	{
		public NSEvent (ushort keyCode) { KeyCode = keyCode; }
		public ushort KeyCode { get; }
	}

	public class NSView : NSObject
	{
		public const double NoIntrinsicMetric = -1;
		readonly List<NSView> subviews = new List<NSView> ();
		public NSView () { }
		public NSView (IntPtr handle) : base (handle) { }
		public NSView (NSCoder coder) : base (coder) { }
		public NSView (CGRect frame) { Frame = frame; }
		public CGRect Frame { get; set; }
		public CGRect Bounds => new CGRect (0, 0, Frame.Width, Frame.Height);
		public NSView Superview { get; private set; }
		public NSView[] Subviews => subviews.ToArray ();
		public bool TranslatesAutoresizingMaskIntoConstraints { get; set; } = true;
		public bool NeedsLayout { get; set; }
		public bool NeedsDisplay { get; set; }
		public virtual CGSize IntrinsicContentSize => new CGSize (NoIntrinsicMetric, NoIntrinsicMetric);
		public void AddSubview (NSView view)
		{
			view.RemoveFromSuperview ();
			subviews.Add (view);
			view.Superview = this;
		}
		public void RemoveFromSuperview ()
		{
			Superview?.WillRemoveSubview (this);
			Superview?.subviews.Remove (this);
			Superview = null;
		}
		public virtual void WillRemoveSubview (NSView subview) { }
		public virtual void DrawRect (CGRect dirtyRect) { }
		// As the responder chain does, a key this view leaves goes on to its superview.
		public virtual void KeyDown (NSEvent theEvent) => Superview?.KeyDown (theEvent);
	}

	public class NSStackView : NSView
	{
		readonly List<NSView> arranged = new List<NSView> ();
		public NSStackView () { }
		public NSStackView (IntPtr handle) : base (handle) { }
		public NSStackView (NSCoder coder) : base (coder) { }
		public NSUserInterfaceLayoutOrientation Orientation { get; set; }
		public NSStackViewDistribution Distribution { get; set; }
		public double Spacing { get; set; } = 8;
		public NSView[] ArrangedSubviews => arranged.ToArray ();
		public void AddArrangedSubview (NSView view) { AddSubview (view); arranged.Add (view); }
		public override void WillRemoveSubview (NSView subview) => arranged.Remove (subview);
	}

	public class NSWindow : NSObject
	{
		public NSWindow (IntPtr handle) : base (handle) { }
		public NSWindow (NSCoder coder) : base (coder) { }
		public NSView ContentView { get; set; } = new NSView ();
	}

	public class NSTabView : NSView { }

	public class NSTabViewDelegate : NSObject
	{
		public virtual void DidSelect (NSTabView tabView, NSTabViewItem item) { }
	}

	public class NSTabViewItem : NSObject
	{
		public NSTabViewItem (NSObject identifier) { }
		public virtual NSImage Image { get; set; }
		public virtual string Label { get; set; }
		public virtual NSView View { get; set; }
	}

	public class NSText : NSView
	{
		public string Value { get; set; } = string.Empty;
		public NSTextDelegate Delegate { get; set; }
		// Ends the edit as the user does: only when the delegate agrees does the edit end and the
		// delegate hear of it.
		public bool EndEditing ()
		{
			if (Delegate != null && !Delegate.TextShouldEndEditing (this))
				return false;
			Delegate?.TextDidEndEditing (new NSNotification (this));
			return true;
		}
	}

	public class NSTextDelegate : NSObject
	{
		public virtual bool TextShouldEndEditing (NSText textObject) => true;
		public virtual void TextDidEndEditing (NSNotification notification) { }
	}

	public class NSControl : NSView
	{
		public NSControl () { }
		public NSControl (IntPtr handle) : base (handle) { }
		public NSControl (NSCoder coder) : base (coder) { }
		public NSControl (CGRect frame) : base (frame) { }
		public string StringValue { get; set; } = string.Empty;
		public bool Enabled { get; set; } = true;
		public NSTextAlignment Alignment { get; set; }
		public event EventHandler Activated;
		public event EventHandler Changed;
		public void PerformClick () { if (Enabled) Activated?.Invoke (this, EventArgs.Empty); }
		public virtual bool ShouldBeginEditing (NSText textObject) => true;
		// Text the user types replaces the value and raises Changed.
		public void TypeText (string text) { StringValue = text; Changed?.Invoke (this, EventArgs.Empty); }
	}

	public class NSTextField : NSControl
	{
		public NSTextField () { }
		public NSTextField (IntPtr handle) : base (handle) { }
		public NSTextField (NSCoder coder) : base (coder) { }
		public NSTextField (CGRect frame) : base (frame) { }
	}

	public class NSButton : NSControl { }

	public class NSCell : NSObject
	{
		public NSCell () { }
		public NSCell (IntPtr handle) : base (handle) { }
		public string Title { get; set; } = string.Empty;
		public virtual void DrawWithFrame (CGRect cellFrame, NSView inView) { }
	}

	public class NSTableHeaderCell : NSCell
	{
		public NSTableHeaderCell () { }
		public NSTableHeaderCell (IntPtr handle) : base (handle) { }
	}

	public class NSSegmentedCell : NSCell
	{
		readonly Dictionary<nint, string> labels = new Dictionary<nint, string> ();
		readonly Dictionary<nint, NSImage> images = new Dictionary<nint, NSImage> ();
		public NSSegmentedCell () { }
		public NSSegmentedCell (IntPtr handle) : base (handle) { }
		public nint SelectedSegment { get; set; } = -1;
		public void SetLabel (string label, nint segment) => labels[segment] = label;
		public string GetLabel (nint segment) => labels.TryGetValue (segment, out var label) ? label : null;
		public void SetImage (NSImage image, nint segment) => images[segment] = image;
		public NSImage GetImageForSegment (nint segment) => images.TryGetValue (segment, out var image) ? image : null;
		public virtual void DrawSegment (nint segment, CGRect frame, NSView controlView) { }
	}
}
