/*
 * Runs a user-supplied SQL query against the project's Kingdom to get borehole ids, then turns
 * those ids into a filter on the category operand.
 */
using GARRALIN.Kingdom.WellQuery.Models.Category;
using System.Collections.Generic;
using System.Linq;
using Callemex.Definitions;
using Callemex;
using Callemex.SDK;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
	public class SQLStatementBuilderBehavior : IExpresssionBuilderBehavior
	{
		/// <summary>
		/// This method returns a list instead of yielding, so the query runs when the method is
		/// called, not when the result is enumerated.
		/// </summary>
		public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
		{
			IEnumerable<int> boreholeIdsFromQuery;
			// The Kingdom object is disposed when the using block ends, right after the ids are
			// fetched.
			using (var kingdom = category.ItemsSource.GetProject().GetKingdom())
			{
				string queryString = values[0].ToString();
				boreholeIdsFromQuery = kingdom.GetBoreholeIdsByDirectSqlQuery(queryString);
			}

			// A null or empty result yields the single expression "false", so no well matches.
			if(!boreholeIdsFromQuery.IsNotNull() || !boreholeIdsFromQuery.Any())
			{
				return new List<string> { "false" };
			}
			return ExpressionHelper.BuildExpressionByIds(category.Operand, boreholeIdsFromQuery);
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
			throw new System.NotImplementedException();
		}
	}
}
