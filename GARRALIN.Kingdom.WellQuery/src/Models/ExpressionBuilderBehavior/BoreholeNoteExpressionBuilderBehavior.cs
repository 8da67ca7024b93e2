using GARRALIN.Kingdom.WellQuery.Models.Category;
using System.Collections.Generic;
using System.Linq;
using Callemex;
using System;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
	public class BoreholeNoteExpressionBuilderBehavior : IExpresssionBuilderBehavior
	{
		/// <summary>
		/// Provides a lambda expression string for selecting wells with general value and desired operator
		/// (Example : extracting wells which have general with value equals zxcyxz)
		/// w.GeneralNotes.Any(p=>p.TextValue=="zxcyxz")
		/// </summary>
		/// <param name="category">Selected category(ex : general type category)</param>
		/// <param name="operator">compare operator</param>
		/// <param name="values">selected values</param>
		/// <returns>lambda expression string</returns>
		public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
		{
			int noteId = (int)values[0];
			if(@operator.Equals(Operator.IsNullOrEmpty))
			{
				yield return string.Format("!(b.BoreholeNoteTexts.Any(boreholeNotesText=>(boreholeNotesText.BoreholeNoteAttribute.Id=={0}&&boreholeNotesText.TextValue.Contains(\"\"))))", noteId);
			}
			else if(values[2].IsNull() || string.IsNullOrEmpty(values[2].ToString().Trim()))
			{
				yield return string.Format("{0}.Id=={1}&&{2}.TextValue.Contains(\"\")", category.Operand, noteId, category.CategoryMetadata.SecondExpressionParameter);
			}
			else
			{
				var value = ExpressionHelper.EscapeStringLiteral(values[2].ToString());
				var expressionString = string.Format("{0}.Id=={1}&&{2}.TextValue{3}(\"{4}\")", category.Operand, noteId, category.CategoryMetadata.SecondExpressionParameter, @operator, value);
				yield return expressionString;
			}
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
			throw new NotImplementedException();
		}
	}
}
