using System;
using System.Collections.Generic;
using System.Linq;
using AppKit;
using XamarinProfiler.Mac;
using XamarinProfiler.Mac.Views;
using Xunit;

public class EditorTests
{
	static EnvironmentEditorRowView[] Rows (EnvironmentEditorView editor) => editor.ArrangedSubviews.Cast<EnvironmentEditorRowView> ().ToArray ();

	static void Click (EnvironmentEditorRowView row, int button) => row.Subviews.OfType<NSButton> ().ElementAt (button).PerformClick ();

	static List<string> Pairs (EnvironmentEditorView editor)
	{
		var pairs = new List<string> ();
		editor.EnumerateVariables ((key, value) => pairs.Add (key + "=" + value));
		return pairs;
	}

	[Fact]
	public void EnvironmentRowsFollowTheUsersClicksAndTyping ()
	{
		var editor = new EnvironmentEditorView (IntPtr.Zero);
		editor.AddRow ("A", "1");
		editor.AddRow ("B", "2");
		Assert.Equal (new[] { false, true }, Rows (editor).Select (row => row.AllowAddition));

		Click (Rows (editor)[0], 0);
		Click (Rows (editor)[1], 0);
		var rows = Rows (editor);
		Assert.Equal (3, rows.Length);
		Assert.All (rows, row => Assert.False (row.AllowAddition));
		((NSTextField)rows[2].Subviews[0]).TypeText ("C");
		Assert.True (rows[2].AllowAddition);
		rows[0].Key = "";
		Assert.Equal (new[] { "B=2", "C=" }, Pairs (editor));

		Click (rows[1], 1);
		Assert.Equal (new[] { rows[0], rows[2] }, Rows (editor));
		Assert.DoesNotContain (rows[1], editor.Subviews);

		editor.Clear ();
		Assert.Empty (editor.Subviews);
		editor.AddRow ("X", "9");
		Click (Rows (editor)[0], 1);
		Assert.Single (Rows (editor));
		Assert.Equal (("", ""), (Rows (editor)[0].Key, Rows (editor)[0].Value));
		Assert.Empty (Pairs (editor));
	}

	static bool Edit (NumericTextField field, string text)
	{
		var editor = new NSText { Value = text };
		Assert.True (field.ShouldBeginEditing (editor));
		return editor.EndEditing ();
	}

	[Fact]
	public void NumericFieldEndsTheEditOnlyOnAValidNumber ()
	{
		var field = new NumericTextField (IntPtr.Zero) { MinValue = 1 };
		int ended = 0;
		field.ValidatedEditingEnded += (sender, e) => ended++;
		Assert.False (Edit (field, "abc") || Edit (field, "") || Edit (field, "-3"));
		Assert.Equal (("", 0), (field.StringValue, ended));

		Assert.True (Edit (field, "12"));
		Assert.Equal (("12", 1), (field.StringValue, ended));

		field.AllowNegativeValues = true;
		field.MinValue = -10;
		Assert.True (Edit (field, "-3"));
		Assert.Equal (("-3", 2), (field.StringValue, ended));
	}

	[Theory]
	[InlineData ("0", false, 0, true)]
	[InlineData ("-1", false, -5, false)]
	[InlineData ("-5", true, 0, false)]
	[InlineData ("-5", true, -5, true)]
	[InlineData ("1.5", true, 0, false)]
	[InlineData ("-", true, 0, false)]
	[InlineData ("2147483648", true, 0, false)]
	public void FieldValidationRules (string text, bool allowNegativeValues, int minValue, bool valid)
	{
		Assert.Equal (valid, FieldValidation.ValidateInteger (text, allowNegativeValues, minValue));
	}
}
