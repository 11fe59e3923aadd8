/*
 * Tab items that take their image and label from the wrapped inspector view, plus a tab-view
 * delegate whose selection hook does nothing.
 */
using AppKit;
using Foundation;
using XamarinProfiler.Mac.Instruments.Views;

namespace XamarinProfiler.Mac.Views.DetailArea
{
	class InspectorTabDelegate : NSTabViewDelegate
	{
		public override void DidSelect (NSTabView tabView, NSTabViewItem item)
		{
		}
	}

	[Register ("InspectorAreaTabViewItem")]
	public class InspectorAreaTabViewItem : NSTabViewItem
	{
		internal InspectorView InspectorView { get; private set; }

		public InspectorAreaTabViewItem (InspectorView inspector) : base (inspector)
		{
			InspectorView = inspector;
			View = inspector;
		}

		public override NSImage Image {
			get => InspectorView.Image;
			// Assigned images reach the base item, but the getter never reads them back, so the
			// inspector view stays the source.
			set => base.Image = value;
		}

		public override string Label {
			get => InspectorView.Label;
			set => base.Label = value;
		}
	}
}
