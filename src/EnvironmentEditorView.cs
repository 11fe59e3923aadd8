/*
 * Keeps a list of row views in step with this vertical stack's arranged subviews, adding and
 * removing both together. Each new row's add, delete and key-change events are wired back here,
 * and only the last row with a non-empty key offers addition. Callers read named pairs back in row
 * order or clear everything.
 */
using System;
using System.Collections.Generic;
using AppKit;
using CoreGraphics;
using Foundation;

namespace XamarinProfiler.Mac
{
	[Register("EnvironmentEditorView")]
	public class EnvironmentEditorView : NSStackView
	{
		/// <summary>
		/// Same order as the arranged subviews, so an index here decides which row is last.
		/// </summary>
		List<EnvironmentEditorRowView> childRows = new List<EnvironmentEditorRowView>();

		public EnvironmentEditorView (nint handle)
			: base(handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public EnvironmentEditorView (NSCoder coder)
			: base (coder)
		{
			Initialize ();
		}

		void Initialize()
		{
			TranslatesAutoresizingMaskIntoConstraints = false;
			Orientation = NSUserInterfaceLayoutOrientation.Vertical;
			Distribution = NSStackViewDistribution.GravityAreas;
			Spacing = 4;
		}

		void UpdateButtonsState()
		{
			for (int i = 0; i < childRows.Count; i++)
			{
				// With three rows, only index 2 can allow addition, and only if its key is
				// non-empty.
				childRows[i].AllowAddition = i == childRows.Count - 1 && !string.IsNullOrEmpty(childRows[i].Key);
			}
		}

		public void AddRow(string key, string value)
		{
			var row = new EnvironmentEditorRowView {
				Key = key,
				Value = value,
				AllowAddition = false,
			};
			row.AddRequested += (obj) => AddRow(string.Empty, string.Empty);
			row.DeleteRequested += (obj) => {
				// At least one row stays, so the sole row is emptied rather than removed.
				if (childRows.Count == 1)
				{
					obj.Key = obj.Value = string.Empty;
				}
				else
				{
					obj.RemoveFromSuperview();
					childRows.Remove(obj);
				}
				UpdateButtonsState();
			};
			row.KeyChanged += (obj) => {
				// Rechecks only this row, so typing a key into the last row enables its add
				// button.
				obj.AllowAddition = childRows.IndexOf(obj) == childRows.Count - 1 && !string.IsNullOrEmpty(obj.Key);
			};

			childRows.Add(row);
			AddArrangedSubview(row);
			UpdateButtonsState();
		}

		public void EnumerateVariables(Action<string,string> enumerator)
		{
			foreach (var row in childRows)
			{
				// Blank-keyed rows never reach the callback.
				if (!string.IsNullOrEmpty(row.Key))
					enumerator?.Invoke(row.Key, row.Value);
			}
		}

		public void Clear()
		{
			foreach (var row in childRows)
			{
				row.RemoveFromSuperview();
			}

			// Leaves no rows at all until the next AddRow.
			childRows.Clear();
		}
	}
}
