/*
 * A centered text field that attaches a NumericValidationDelegate, built with this field, to the
 * field editor AppKit passes in each time editing begins. It exposes RaiseValidatedEditingEnded so
 * that code can fire ValidatedEditingEnded.
 */
using System;
using AppKit;
using Foundation;
using CoreGraphics;

namespace XamarinProfiler.Mac.Views
{
	[Register ("NumericTextField")]
	public class NumericTextField : NSTextField
	{
		NSText CachedCurrentEditor { get; set; }

		public bool AllowNegativeValues {
			get;
			set;
		}

		public int MinValue {
			get;
			set;
		}

		public event EventHandler ValidatedEditingEnded;

		public override bool ShouldBeginEditing (NSText textObject)
		{
			// The editor is kept in CachedCurrentEditor, and returning true always lets the edit
			// start.
			CachedCurrentEditor = textObject;
			CachedCurrentEditor.Delegate = new NumericValidationDelegate(this);
			
			return true;
		}

		public void RaiseValidatedEditingEnded()
		{
			if (ValidatedEditingEnded != null)
				ValidatedEditingEnded (this, EventArgs.Empty);
		}

		public NumericTextField (IntPtr handle) : base (handle)
		{
			Initialize();
		}

		[Export ("init:")]
		public NumericTextField (CGRect rect) : base (rect)
		{
			Initialize();
		}

		[Export ("initWithCoder:")]
		public NumericTextField (NSCoder coder) : base (coder)
		{
			Initialize();
		}
		
		void Initialize()
		{
			this.Alignment = NSTextAlignment.Center;
		}
	}
}
