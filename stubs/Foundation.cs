// Stand-in for the macOS Foundation framework, which this machine lacks: the members src/ calls.
using System;
using System.Collections.Generic;
using AppKit;
using CoreGraphics;

namespace Foundation
{
	[AttributeUsage (AttributeTargets.Class)]
	public class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public string Name { get; }
	}

	[AttributeUsage (AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property)]
	public class ExportAttribute : Attribute
	{
		public ExportAttribute (string selector) { Selector = selector; }
		public string Selector { get; }
	}

	public class NSCoder { }

	public class NSObject
	{
		public NSObject () { }
		public NSObject (IntPtr handle) { }
		public NSObject (NSCoder coder) { }
		public virtual void AwakeFromNib () { }
		// There is no run loop here, so the main thread's work runs at once.
		public void InvokeOnMainThread (Action action) => action ();
	}

	public class NSString : NSObject
	{
		readonly string value;
		public NSString (string value) { this.value = value; }
		public void DrawString (CGRect rect, NSDictionary attributes) => DrawInRect (rect, attributes);
		public void DrawInRect (CGRect rect, NSDictionary attributes) =>
			DrawingLog.Add ($"text \"{value}\" {rect} {attributes[NSStringAttributeKey.Font]} {attributes[NSStringAttributeKey.ForegroundColor]}");
		public override string ToString () => value;
	}

	public class NSDictionary : NSObject
	{
		readonly Dictionary<NSObject, NSObject> entries = new Dictionary<NSObject, NSObject> ();
		public static NSDictionary FromObjectAndKey (NSObject obj, NSObject key) => FromObjectsAndKeys (new[] { obj }, new[] { key });
		public static NSDictionary FromObjectsAndKeys (NSObject[] objects, NSObject[] keys)
		{
			var dictionary = new NSDictionary ();
			for (int i = 0; i < keys.Length; i++)
				dictionary.entries[keys[i]] = objects[i];
			return dictionary;
		}
		public NSObject this[NSObject key] => entries.TryGetValue (key, out var obj) ? obj : null;
	}

	public class NSNotification : NSObject
	{
		public NSNotification (NSObject obj) { Object = obj; }
		public NSObject Object { get; }
	}
}
