using System.Collections.Generic;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using System;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
	public class CompositeLogListExpressionBuilderBehavior : IExpresssionBuilderBehavior
	{
		/// <summary>
		/// Provides a lambda expression string for selecting wells with composite value and desired operator
		/// (Example : extracting wells which have composite with L2 value)
		/// wells.Any(comp => comp.CompositeLogAttributeId == 4)
		/// </summary>
		public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
		{
			// Only values[0] is used. It is inserted as literal text, so it must be the numeric
			// attribute id.
			yield return string.Format("{0}.Any(l=>l.CompositeLogAttributeId == {1})",
				category.CategoryMetadata.ExpressionString, values[0]);
		}
		public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
		{
			// The per-value expressions are combined by the shared helper.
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
