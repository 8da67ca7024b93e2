/*
 * Turns a well-list selection on two bits of the well's LoadFormat value into C# filter expression
 * strings over a borehole variable b. The single-value and all-values paths both test the same bit
 * field, (LoadFormat & 0x0C) / 4, so the two forms stay consistent.
 */
using System.Collections.Generic;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using System;
using System.Text;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
	public class ActiveDatumTypeExpressionBuilderBehavior : IExpresssionBuilderBehavior
	{

		/// <summary>
		/// Provides a lambda expression string for selecting wells with active datum type value and desired operator
		/// (Example : extracting wells whose active datum type equals 1)
		/// b.Well.LoadFormat!=null && (((int)b.Well.LoadFormat & 0x0C) / 4) == 1
		/// </summary>		
		public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
		{
			// IsNullOrEmpty is the only operator handled separately; every other operator yields
			// an equality test on values[0].
			if(@operator.Equals(Operator.IsNullOrEmpty))
			{
				yield return string.Format("b.Well.LoadFormat==null");
			}
			else
			{
				// Example: a LoadFormat of 13 gives 13 & 12 = 12, and 12 / 4 = 3, so the well
				// matches when values[0] is 3.
				yield return string.Format("b.Well.LoadFormat!=null && (((int)b.Well.LoadFormat & 0x0C) / 4) == {0}", values[0]);
			}
		}
		public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
		{
			var expressionStringBuilder = new StringBuilder();
			expressionStringBuilder.Append("b.Well.LoadFormat!=null && new List<int>(){");

			foreach (object[] values in valuesList)
			{
				// A trailing comma is legal in a C# collection initializer. An empty valuesList
				// leaves the list empty, so Contains is false for every well.
				expressionStringBuilder.Append($"{values[0]},");
			}
			expressionStringBuilder.Append("}.Contains(((int)b.Well.LoadFormat & 0x0C) / 4)");
			yield return expressionStringBuilder.ToString();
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
