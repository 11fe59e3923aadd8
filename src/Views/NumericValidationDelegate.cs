/*
 * The field editor's delegate for a NumericTextField: an edit ends only on text that
 * FieldValidation accepts, and once it has ended the text becomes the field's value and the field
 * raises ValidatedEditingEnded.
 */
using AppKit;
using Foundation;

namespace XamarinProfiler.Mac.Views
{
	public class NumericValidationDelegate : NSTextDelegate
	{
		readonly NumericTextField field;

		public NumericValidationDelegate(NumericTextField field)
		{
			this.field = field;
		}

		public override bool TextShouldEndEditing(NSText textObject)
		{
			return FieldValidation.ValidateInteger(textObject.Value, field.AllowNegativeValues, field.MinValue);
		}

		public override void TextDidEndEditing(NSNotification notification)
		{
			field.StringValue = ((NSText)notification.Object).Value;
			field.RaiseValidatedEditingEnded();
		}
	}
}
