/*
 * Filters wells on whether calculated cumulative production exists, using the category metadata's
 * ExpressionString as the whole test.
 */
using GARRALIN.Kingdom.WellQuery.Models.Category;
using System.Collections.Generic;
using System;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
	public class CalculatedCumulativeProductionExpressionBuilderBehavior : IExpresssionBuilderBehavior
	{

		/// <summary>
		/// Provides a lambda expression string for selecting wells with or without calculated cumulative production
		/// (Example : extracting wells which have calculated cumulative production
		/// wells.Where(s=>s.ProductionCumulativeTotals.Any(p=>(p.ProductionCumulativeActivityType.Name!="Imported")))
		/// </summary>
		public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
		{
			if (@operator.Equals(Operator.BoolContainsData))
			{
				// BoolContainsData passes the stored expression through unchanged. Any other
				// operator gets it wrapped in parentheses behind Operator.Not.Operation.
				yield return category.CategoryMetadata.ExpressionString;
			}
			else
			{
				// The parentheses keep the negation over the whole stored expression, even when
				// that expression contains && or ||.
				yield return $"{Operator.Not.Operation}({category.CategoryMetadata.ExpressionString})";				
			}
		}
		public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
		{			
			// Choosing all values adds no condition, so every well passes.
			yield return "true";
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
