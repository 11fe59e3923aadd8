/*
 * Checks that text typed into a field parses as an integer within a sign limit and a minimum.
 */
using System;

namespace XamarinProfiler.Mac
{
	public static class FieldValidation
	{
		public static bool ValidateInteger(string finalString, bool allowNegativeValues, int minAcceptedValue)
		{
			int value;
			if(!int.TryParse(finalString, out value))
				return false;

			if(!allowNegativeValues && value < 0)
				return false;

			// With negatives allowed and minAcceptedValue 0, "-5" still fails here.
			if(value < minAcceptedValue)
				return false;

			return CommonValidate(finalString);
		}
		 
		static bool CommonValidate(string finalString) => (finalString != "-" && !String.IsNullOrEmpty(finalString));
	}
}
