/*
 * Builds picked-interval author filters by resolving author names to ids through the category's
 * items source and comparing them with the metadata's second expression string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
	public class PickedIntervalDataSubcategoryExpressionBuilderBehavior : IExpresssionBuilderBehavior
	{
		#region BuildExpressionString
		public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
		{
			// Only the first value is used, and every value must be a string or the cast throws.
			// Empty values also throw at First.
			var authorId = category.ItemsSource.GetAuthorIdByName(values.Cast<string>().First());
			yield return string.Format("{0}=={1}", category.CategoryMetadata.SecondExpressionString, authorId);
		}
		#endregion

		#region BuildExpressionStringForAll
		/// <summary>
		/// Resolves one author id per values array, keeping their order and any duplicates, and
		/// passes the full list to the shared id-expression builder.
		/// </summary>
		public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
		{
			var authorIds = new List<int>();
			foreach (var values in valuesList)
			{
				authorIds.Add(category.ItemsSource.GetAuthorIdByName(values.Cast<string>().First()));
			}
			return ExpressionHelper.BuildExpressionByIds(category.CategoryMetadata.SecondExpressionString, authorIds);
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
