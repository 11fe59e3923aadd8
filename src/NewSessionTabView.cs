/*
 * Steps of the new-session dialog derive from this view: it carries a dialog context, raises
 * ValidateRequested on demand, and its virtual flags and hooks default to false.
 */
using System;
using AppKit;
using Foundation;

namespace XamarinProfiler.Mac
{
	public class NewSessionTabView : NSView
	{
		#region Public Constructors

		public NewSessionTabView(IntPtr handle) : base(handle) { }
		[Export("initWithCoder:")]
		public NewSessionTabView (NSCoder coder) : base (coder)
		{
		}
		/// <summary>
		/// The handle and coder constructors leave Context null until it is assigned.
		/// </summary>
		public NewSessionTabView (NewSessionDialogContext context)
		{
			Context = context;
		}
		#endregion

		#region Public Events

		public event Action ValidateRequested;
		#endregion
		#region Public Methods

		public void OnValidateRequested ()
		{
			// Does nothing when no handler is subscribed.
			if (ValidateRequested != null) ValidateRequested ();
		}
		#endregion

		#region Public Properties

		public NewSessionDialogContext Context { get; set; }

		public virtual bool CanGoBack { get { return false; } }

		public virtual bool CanGoForward { get { return false; } }

		public virtual bool CanStartProfiling { get { return false; } }

		public virtual bool UpdateView() { return false; }

		public virtual bool FillOptions() { return false; }
		#endregion
	}
}
