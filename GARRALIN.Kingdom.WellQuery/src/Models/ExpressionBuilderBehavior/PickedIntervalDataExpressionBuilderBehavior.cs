/*
 * Builds picked-interval data tests from the category operand with the operator appended. Its
 * two-category method folds merged subcategory conditions into each category expression as an Any
 * predicate.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
	public class PickedIntervalDataExpressionBuilderBehavior : IExpresssionBuilderBehavior
	{
		#region BuildExpressionString
		public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
		{
			var sbExpressionString = new StringBuilder();
            // The operator's string form is appended directly after the operand. Only
            // BoolContainsData and IsTrue keep the test positive; every other operator negates it.
            if (@operator.Equals(Operator.BoolContainsData) || @operator.Equals(Operator.IsTrue))
			{
				sbExpressionString.Append(string.Format(
					"({0}{1})", category.Operand, @operator));
			}
			else
			{
				sbExpressionString.Append(string.Format(
					"!({0}{1})", category.Operand, @operator));
			}
			yield return sbExpressionString.ToString();
		}
		#endregion

		#region BuildExpressionStringForAll
		public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
		{
			return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
		}
		#endregion

		#region BuildTwoCategoryExpressionString
		public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category,
			IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
		{
			var subcategoryExpressionString = ExpressionHelper.MergeExpressionStrings(subcategoryExpressionStrings, subcategoryOperator);
			var expList = new List<string>();
			// Returns an empty list when there are no category expressions. The subcategory merge
			// above has already run by then.
			if (!categoryExpressionGroup.Any())
			{
				return expList;
			}
			foreach (var categoryExpressionString in categoryExpressionGroup)
			{
				// Assumes each expression ends with ".Any())". "(b.P.Count>0)" becomes
				// "(b.P.Any())", and inserting two characters from the end gives
				// "(b.P.Any(pick=>S))".
				var exp = categoryExpressionString.Replace(".Count>0", ".Any()");
				var expString = exp.Insert(exp.Length - 2, string.Format("pick=>{0}", subcategoryExpressionString));
				expList.Add(expString);
			}
			return expList;
		}
		#endregion
	}
}
