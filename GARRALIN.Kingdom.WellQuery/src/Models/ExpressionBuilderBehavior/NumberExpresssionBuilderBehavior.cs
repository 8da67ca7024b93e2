/*
 * Builds filter expression strings for a numeric category by comparing the category's operand with
 * one number or an inclusive range. Every value comparison is paired with a non-null check on the
 * operand. Numbers are formatted with InvariantCulture, so the output always uses '.' as the
 * decimal separator.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
	public class NumberExpresssionBuilderBehavior : IExpresssionBuilderBehavior
	{
		#region BuildExpressionString
		public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
		{
			// The null test is checked before the empty-values test, so IsNullOrEmpty works
			// without any values.
			if (@operator.Equals(Operator.IsNullOrEmpty))
			{
				yield return string.Format(System.Globalization.CultureInfo.InvariantCulture,
										   "{0} == null", category.Operand);
			}
			else if (!values.Any())
			{
				yield return "true";
			}
			else if (@operator.Equals(Operator.IsInRange))
			{
				yield return GetExpressionStringForInRangeNumber(category.Operand, values);
			}
			else
			{
				double number;
				// An unparseable value compares against 0. The operator's string form is placed
				// directly between the operand and the number.
				double.TryParse(values[0].ToString(), out number);
                var expString = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "{0} != null", category.Operand);
                var expString2 = string.Format(System.Globalization.CultureInfo.InvariantCulture,
					"({0}{1}{2})", category.Operand, @operator, number);
                yield return string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "({0}&&{1})", expString, expString2);
			}
		}

		/// <summary>
		/// Requires two values and orders them, with inclusive bounds. From 500 and to 100 give "(X
		/// != null&amp;&amp;(X&gt;=100&amp;&amp;X&lt;=500))". Either value that fails to parse
		/// becomes 0.
		/// </summary>
		private string GetExpressionStringForInRangeNumber(string operand, params object[] values)
		{
			if (!values.Any())
			{
				return "true";
			}
			double fromValue;
			double.TryParse(values[0].ToString(), out fromValue);
			double toValue;
			double.TryParse(values[1].ToString(), out toValue);
            string expString2;
			if (fromValue < toValue)
			{
                expString2 = string.Format(System.Globalization.CultureInfo.InvariantCulture,
					"({0}>={1}&&{0}<={2})", operand, fromValue, toValue);
			}
			else
			{
                expString2 = string.Format(System.Globalization.CultureInfo.InvariantCulture,
					"({0}>={1}&&{0}<={2})", operand, toValue, fromValue);
			}
            var expString = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "{0} != null", operand);
            return string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "({0}&&{1})", expString, expString2);
		}
		#endregion

		#region BuildExpressionStringForAll
		public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
		{
			// Each values array is handled by the shared helper for this category.
			return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
		}
		#endregion

		#region BuildTwoCategoryExpressionString
		public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category,
			IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
		{
			throw new NotSupportedException("Use BuildExpresssionStringForAnd to build strings for one category.");
		}
		#endregion
	}
}
