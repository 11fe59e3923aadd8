/*
 * One row of the environment editor: a key field, a value field, and add and delete buttons. The
 * buttons and a change of the key's text raise events that carry the row.
 */
using System;
using AppKit;

namespace XamarinProfiler.Mac
{
	public class EnvironmentEditorRowView : NSView
	{
		readonly NSTextField keyField = new NSTextField();
		readonly NSTextField valueField = new NSTextField();
		readonly NSButton addButton = new NSButton();
		readonly NSButton deleteButton = new NSButton();

		public EnvironmentEditorRowView()
		{
			keyField.Changed += (sender, e) => KeyChanged?.Invoke(this);
			addButton.Activated += (sender, e) => AddRequested?.Invoke(this);
			deleteButton.Activated += (sender, e) => DeleteRequested?.Invoke(this);
			AddSubview(keyField);
			AddSubview(valueField);
			AddSubview(addButton);
			AddSubview(deleteButton);
		}

		public event Action<EnvironmentEditorRowView> AddRequested;
		public event Action<EnvironmentEditorRowView> DeleteRequested;
		public event Action<EnvironmentEditorRowView> KeyChanged;

		public string Key {
			get => keyField.StringValue;
			set => keyField.StringValue = value;
		}

		public string Value {
			get => valueField.StringValue;
			set => valueField.StringValue = value;
		}

		public bool AllowAddition {
			get => addButton.Enabled;
			set => addButton.Enabled = value;
		}
	}
}
