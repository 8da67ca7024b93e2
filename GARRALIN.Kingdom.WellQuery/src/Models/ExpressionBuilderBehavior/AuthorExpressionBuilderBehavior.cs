/*
 * Maps the author names chosen in the well query to numeric ids through the category's
 * ItemsSource. It then emits filter strings that compare the category's SecondExpressionString
 * operand against those ids.
 */
using GARRALIN.Kingdom.WellQuery.Models.Category;
using System.Linq;
using System.Collections.Generic;
using System;
using System.Text;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
	public class AuthorExpressionBuilderBehavior : IExpresssionBuilderBehavior
	{
		/// <summary>
		/// Provides a lambda expression string for selecting wells with auth value and desired operator
		/// (Example : extracting wells which have auth value equals Admi)
		/// wells.Where(s=>s.AuthPersonNameId==33))
		/// </summary>
		public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
		{
			// Only the first value is used, and it must be a string or Cast throws. The operator
			// is ignored, so the result is always an equality test, such as "operand==33".
			var authNameId = category.ItemsSource.GetAuthorIdByName(values.Cast<string>().First());
			yield return string.Format("{0}=={1}", category.CategoryMetadata.SecondExpressionString, authNameId);
		}
		public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
		{
			var expressionStringBuilder = new StringBuilder();
			expressionStringBuilder.Append("new List<int>(){");
			foreach (object[] values in valuesList)
			{
				// Each selected name gets its own lookup, and the ids are joined as in "new
				// List<int>(){33,41,}". An empty valuesList matches no well.
				var authNameId = category.ItemsSource.GetAuthorIdByName(values.Cast<string>().First());
				expressionStringBuilder.Append($"{authNameId},");
			}
			expressionStringBuilder.Append("}");
			expressionStringBuilder.Append($".Contains({category.CategoryMetadata.SecondExpressionString})");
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
