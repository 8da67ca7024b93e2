/*
 * Builds picked-interval filters by handing ExpressionHelper the "PickedIntervalNameId" key, both
 * for single values and for a list of value arrays.
 */
using System;
using System.Collections.Generic;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
	public class PickIntervalExpressionBuilderBehavior : IExpresssionBuilderBehavior
	{
		#region BuildExpressionString
		public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
		{
			return ExpressionHelper.BuildExpressionStringWithAuthor(category, @operator, "PickedIntervalNameId", values);
		}
		#endregion

		#region BuildExpressionStringForAll
		public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
		{
			return ExpressionHelper.BuildExpressionStringForAllWithAuthors(category, valuesList, 
				"PickedIntervalNameId");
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
