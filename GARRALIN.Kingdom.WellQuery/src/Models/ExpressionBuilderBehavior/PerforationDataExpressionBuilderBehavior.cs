/*
 * Builds a presence test for perforation data from the category's metadata expression.
 * BoolContainsData uses the expression as is; any other operator wraps it in the Not operation.
 * BuildExpressionStringForAll ignores its values and always yields "true".
 */
using System;
using System.Collections.Generic;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
	public class PerforationDataExpressionBuilderBehavior : IExpresssionBuilderBehavior
	{
		#region BuildExpressionString
		public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
		{
			if (@operator.Equals(Operator.BoolContainsData))
			{
				yield return category.CategoryMetadata.ExpressionString;
			}
			else
			{
				// Parentheses keep the negation applied to the whole metadata expression, not just
				// its first term.
				yield return string.Format("{0}({1})", Operator.Not.Operation, category.CategoryMetadata.ExpressionString);
			}
		}
		#endregion

		#region BuildExpressionStringForAll
		public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
		{
            yield return "true";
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
