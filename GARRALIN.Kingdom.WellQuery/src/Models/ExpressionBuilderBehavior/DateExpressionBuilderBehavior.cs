/*
 * Produces filter strings for date categories, picking one of the shared ExpressionHelper date
 * routines by operator. Comparison operators combine three conditions: the operand is not null, it
 * lies after KingdomConstants.NullDateTime, and it meets the chosen bound.
 */
using GARRALIN.Kingdom.WellQuery.Models.Category;
using System.Collections.Generic;
using System;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
	/// <summary>
	/// This class will be capable of building expression-string for date category type.
	/// </summary>
	public class DateExpressionBuilderBehavior : IExpresssionBuilderBehavior
	{
		/// <summary>
		/// Provides a lambda expression string for selecting wells with a date value and desired operator
		/// (Example : extracting wells whose date is greater than or equal to a selected date)
		/// </summary>
		public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
		{
			if (@operator.Equals(Operator.IsNullOrEmpty))
			{
				// Matching on a null date is left entirely to the helper.
				yield return ExpressionHelper.GetExpressionStringFOrNullDate(category);
			}
			else if (@operator.Equals(Operator.IsInRange))
			{
				// All values are passed on, and the range helper reads its bounds from them.
				yield return ExpressionHelper.GetExpressionStringForInRangeDate(category.Operand, values);
			}
			else if (@operator.Equals(Operator.ValueIsEqualTo))
			{
				// Equality is expressed as a range whose lower and upper bounds are the same
				// selected date.
				yield return ExpressionHelper.GetExpressionStringForInRangeDate(category.Operand, values[0], values[0]);
			}
			else
			{
				var nullDateExpression = string.Format("{0} != null", category.Operand);
				var operatorDateExpression = string.Empty;

				if (@operator.Equals(Operator.IsGreaterOrEqualTo))
				{
					operatorDateExpression = string.Format("{0}{1}{2}", category.Operand, @operator, ExpressionHelper.GetDateValueForExpression(values[0]));
				}
				else if (@operator.Equals(Operator.IsLessThanOrEqualTo))
				{
					// The upper bound is built by a different helper from the one that builds the
					// lower bound in the >= branch.
					operatorDateExpression = string.Format("{0}{1}{2}", category.Operand, @operator, ExpressionHelper.GetDateValueForExpressionWithMaxTimeValue(values[0]));
				}


				// Dates at or before KingdomConstants.NullDateTime fail this test, just as null
				// operands fail the check placed before it.
				var nullOrNonExistingDateCheckingExpression = string.Format("{0}>new DateTime({1}, {2}, {3})", category.Operand, KingdomConstants.NullDateTime.Year, KingdomConstants.NullDateTime.Month, KingdomConstants.NullDateTime.Day);

				operatorDateExpression = string.Format("{0}&&{1}", nullOrNonExistingDateCheckingExpression, operatorDateExpression); ;

				// The null check comes first, then the NullDateTime check, then the bound, so &&
				// short-circuits before any comparison on a null date.
				yield return string.Format("{0}&&{1}", nullDateExpression, operatorDateExpression);
			}
		}
		public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
		{
			return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);

		}

		public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category,
			IEnumerable<string> categoryExpressionGroup,
			IEnumerable<string> subcategoryExpressionStrings,
			Operator subcategoryOperator)
		{
			throw new NotImplementedException();
		}
	}
}
