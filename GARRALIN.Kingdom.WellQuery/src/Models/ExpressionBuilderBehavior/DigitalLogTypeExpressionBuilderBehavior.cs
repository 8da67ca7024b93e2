/*
 * Converts digital-log type names into log-curve name ids through the category's ItemsSource. It
 * then emits an Any test over the metadata expression that checks each log's LogCurveNameId
 * against that id list. Name matching happens here, before the string is built, so the query
 * itself compares ids only. The two-category form is handed to ExpressionHelper with a LogDatas
 * prefix.
 */
using GARRALIN.Kingdom.WellQuery.Models.Category;
using System.Collections.Generic;
using System.Linq;
using GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities;

using System.Text;
using System;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
	/// <summary>
	/// Capable of building expression-string for DigitalLogType category.
	/// </summary>
	public class DigitalLogTypeExpressionBuilderBehavior : IExpresssionBuilderBehavior
	{
		/// <summary>
		/// Provides a lambda expression string for selecting wells with digital logs whose type name matches the desired operator
		/// (Example : extracting wells which have digital log type name equals Gamma)
		/// b.LogDatas.Any(logData => new List<int>(){12,15,}.Contains(logData.LogCurveNameId))
		/// </summary>
		public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
		{
			// Because this method yields, the ItemsSource lookup runs only when the result is
			// enumerated.
			var expressionStringBuilder = new StringBuilder();

			expressionStringBuilder.Append(category.CategoryMetadata.ExpressionString);
			expressionStringBuilder.Append(".Any(logData => new List<int>(){");

			List<NameAndAuthor> digitalLogsNameList = category.ItemsSource.GetDigitalLogTypeNamesAndLogIds().ToList();
			List<int> matchedIds = new List<int>();
			// All four string operators compare lowercase invariant forms, so matching ignores
			// case. Entries with a null name or no id are skipped, and any other operator matches
			// nothing. Example: names "Gamma Ray" (12) and "GR" (15) with StartsWith "g" give
			// "{12,15,}".
			if (@operator.Equals(Operator.StringStartsWith))
			{
				foreach (var digitalLog in digitalLogsNameList.Where(x => x.Name != null))
				{
					if (digitalLog.Name.ToLowerInvariant().StartsWith(values[0].ToString().ToLowerInvariant()))
					{
						if (digitalLog.Id.HasValue)
							matchedIds.Add(digitalLog.Id.Value);
					}
				}
			}
			else if (@operator.Equals(Operator.StringEndsWith))
			{
				foreach (var digitalLog in digitalLogsNameList.Where(x => x.Name != null))
				{
					if (digitalLog.Name.ToLowerInvariant().EndsWith(values[0].ToString().ToLowerInvariant()))
					{
						if (digitalLog.Id.HasValue)
							matchedIds.Add(digitalLog.Id.Value);
					}
				}
			}
			else if (@operator.Equals(Operator.StringContains))
			{
				foreach (var digitalLog in digitalLogsNameList.Where(x => x.Name != null))
				{
					if (digitalLog.Name.ToLowerInvariant().Contains(values[0].ToString().ToLowerInvariant()))
					{
						if (digitalLog.Id.HasValue)
							matchedIds.Add(digitalLog.Id.Value);
					}
				}
			}
			else if (@operator.Equals(Operator.StringIsEqualTo))
			{
				foreach (var digitalLog in digitalLogsNameList.Where(x => x.Name != null))
				{
					if (digitalLog.Name.ToLowerInvariant().Equals(values[0].ToString().ToLowerInvariant()))
					{
						if (digitalLog.Id.HasValue)
							matchedIds.Add(digitalLog.Id.Value);
					}
				}
			}

			// When nothing matches, -1 is written in place of ids instead of leaving the list
			// empty.
			if(matchedIds.Count == 0)
			{
				expressionStringBuilder.Append($"{-1},");
			}
			else
			{
				foreach (var id in matchedIds)
				{
					expressionStringBuilder.Append($"{id},");
				}
			}
			
			expressionStringBuilder.Append("}.Contains(logData.LogCurveNameId))");

			yield return expressionStringBuilder.ToString();
		}
		public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
		{
			var expressionStringBuilder = new StringBuilder();

			expressionStringBuilder.Append(category.CategoryMetadata.ExpressionString);
			expressionStringBuilder.Append(".Any(logData => new List<int>(){");

			foreach (object[] values in valuesList)
			{
				// Each selected name is looked up separately, and the ids from all names go into
				// one list. Duplicates are possible and do not change the result of Contains.
				var digitalLogIds = category.ItemsSource.GetDigitalLogIdsByLogTypeName(values[0].ToString()).ToList();

				// A name with no ids contributes -1, as in the single-value form.
				if (!digitalLogIds.Any())
				{
					expressionStringBuilder.Append($"{-1},");
				}
				else
				{
					foreach(var id in digitalLogIds)
					{
						expressionStringBuilder.Append($"{id},");
					}	
				}

			}
			expressionStringBuilder.Append("}.Contains(logData.LogCurveNameId))");
			yield return expressionStringBuilder.ToString();
		}

		public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category,
			IEnumerable<string> categoryExpressionGroup,
			IEnumerable<string> subcategoryExpressionStrings,
			Operator subcategoryOperator)
		{
			// The two-category form is supported here: it delegates to the depth-range subcategory
			// helper with a b.LogDatas.Any prefix.
			return ExpressionHelper.BuildTwoCategoryExpressionStringWithDepthRangeSubcategory(category, categoryExpressionGroup, subcategoryExpressionStrings, subcategoryOperator, "b.LogDatas.Any(logData=>");
		}
	}
}
