/*
 * Builds filter strings for yes/no categories by writing the category's Operand followed by the
 * operator's string form.
 */
using GARRALIN.Kingdom.WellQuery.Models.Category;
using System.Collections.Generic;
using System;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
	public class BoolExpressionBuilderBehavior : IExpresssionBuilderBehavior
	{
		public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
		{
			// Selecting every value of a boolean category places no restriction on the wells.
			yield return "true";
		}

		public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
		{
			if (@operator.Equals(Operator.BoolContainsData) || @operator.Equals(Operator.IsTrue))
			{
				yield return string.Format("{0}{1}", category.Operand, @operator);
			}
			else
			{
				// Any operator other than BoolContainsData and IsTrue yields the negation of the
				// same operand-and-operator text.
				yield return string.Format("!({0}{1})", category.Operand, @operator);
			}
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
