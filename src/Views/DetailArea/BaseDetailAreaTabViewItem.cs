/*
 * Base detail-area tab item whose search-command and filter-text hooks do nothing until a subclass
 * overrides them.
 */
using AppKit;
using Foundation;

namespace XamarinProfiler.Mac.Views.DetailArea
{
	public class BaseDetailAreaTabViewItem : NSTabViewItem
	{
		public BaseDetailAreaTabViewItem (NSObject identifier) : base (identifier)
		{
		}

		public virtual void PerformSearchCommand (NSObject sender)
		{
		}

		public virtual void UpdateFilterText (string filterText)
		{		
		}
	}
}
