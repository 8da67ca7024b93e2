/*
 * Builds perforation-depth filter expressions for completion perforations. Some operators compare
 * depths directly inside an Any over the category operand. Formation-top operators resolve
 * matching borehole ids through ExpressionHelper and a borehole-to-completion-perfs lookup, then
 * filter on those ids. Zone range uses the shared helper with the StartDepth/EndDepth field names
 * held by this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
	public class PerfDepthsCompExpressionBuilderBehavior : IExpresssionBuilderBehavior
	{
		/// <summary>
		/// Lower and upper depth field names that GetExpressionStringForZoneRange passes to the
		/// helper. The lambda parameter there is named p to match.
		/// </summary>
		private string _minDepthExpression = "p.StartDepth";
		private string _maxDepthExpression = "p.EndDepth";

		#region BuildExpressionString
		public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
		{
		    // With no values the filter matches everything.
		    if (!values.Any())
			{
				yield return "true";
			}
			else 
            if (@operator.Equals(Operator.IsInFormationTopRange))
			{
				foreach (var exp in GetExpressionStringForFormationTopRange(category, values))
				{
					yield return exp;
				}
			}
			else if (@operator.Equals(Operator.IsGreaterThanOrEqualToFormationTop))
            {
                foreach (var exp in GetExpressionStringForGreaterThanFormationTop(category, values))
                {
                    yield return exp;
                }
            }
            else if (@operator.Equals(Operator.IsLessThanOrEqualToFormationTop))
            {
                foreach (var exp in GetExpressionStringForLessThanFormationTop(category, values))
                {
                    yield return exp;
                }
            }
            else if (@operator.Equals(Operator.IsInZoneRange))
            {
                yield return GetExpressionStringForZoneRange(category, values);
            }
            else if (@operator.Equals(Operator.IsInRange))
            {
                yield return GetExpressionStringForInRangeNumber(category.Operand, values);
            }
            else
            {
                double number;
                double.TryParse(values[0].ToString(), out number);
                // IsLessThanOrEqualTo tests EndDepth against the value. Any other operator
                // reaching here tests StartDepth with >=.
                string expString = @operator.Equals(Operator.IsLessThanOrEqualTo)
                    ? GetExpressionStringForLessThan(category.Operand, values)
                    : GetExpressionStringForGreaterThan(category.Operand, values);
                yield return expString;
            }
		
		}

        /// <summary>
        /// Expects formation ids at positions 2 and 3, which are unboxed as int, so they must be
        /// boxed ints. Optional first and second status names sit at positions 4 and 5, and an
        /// identifier at 6; each defaults to "None". Fewer than four values, or no matching
        /// borehole, yields "false".
        /// </summary>
        private IEnumerable<string> GetExpressionStringForFormationTopRange(Category.Category category, params object[] values)
		{
			if (values.Length < 4)
			{
				return new List<string> { "false" };
			}
            var boreholeToCompletionsLookup = category.ItemsSource.BoreholesWithCompletionPerfsLookup();
            var firstFormationId = (int)values[2];
            var firstStatusName = "None";
			var secondFormationId = (int)values[3];
            var secondStatusName = "None";
            var identifier = "None";
            if (values.Length >= 5)
			{
				firstStatusName = values[4].ToString();
			}
			if (values.Length >= 6)
			{
                secondStatusName = values[5].ToString();
			}
            if (values.Length >= 7)
            {
                identifier = values[6].ToString();
            }
            var boreholeIds = ExpressionHelper.GetBoreholeIdsForFormationTopRange(category, boreholeToCompletionsLookup,
                firstFormationId, firstStatusName, secondFormationId, secondStatusName, identifier).ToList();
            if (!boreholeIds.Any())
			{
				return new List<string> { "false" };
			}
			return ExpressionHelper.BuildExpressionByIds("b.Id", boreholeIds);
		}


        /// <summary>
        /// The formation id is at position 1, with optional status at 2 and identifier at 3, each
        /// defaulting to "None". Fewer than two values, or no match, gives "false".
        /// </summary>
        private IEnumerable<string> GetExpressionStringForGreaterThanFormationTop(Category.Category category, params object[] values)
        {
            if (values.Length < 2)
            {
                return new List<string> { "false" };
            }
            var boreholeToCompletionsLookup = category.ItemsSource.BoreholesWithCompletionPerfsLookup();
            var formationId = (int)values[1];
            var statusName = "None";
            var identifier = "None";
            if (values.Length >= 3)
            {
                statusName = values[2].ToString();
            }
            if (values.Length >= 4)
            {
                identifier = values[3].ToString();
            }
            var boreholeIds = ExpressionHelper.GetBoreholeIdsForGreaterThanFormationTop(category, boreholeToCompletionsLookup,
                formationId, statusName, identifier).ToList();
            if (!boreholeIds.Any())
            {
                return new List<string> { "false" };
            }
            return ExpressionHelper.BuildExpressionByIds("b.Id", boreholeIds);
        }


        /// <summary>
        /// Same layout and defaults as the greater-than variant, but borehole ids come from the
        /// less-than helper.
        /// </summary>
        private IEnumerable<string> GetExpressionStringForLessThanFormationTop(Category.Category category, params object[] values)
        {
            if (values.Length < 2)
            {
                return new List<string> { "false" };
            }
            var boreholeToCompletionsLookup = category.ItemsSource.BoreholesWithCompletionPerfsLookup();
            var formationId = (int)values[1];
            var statusName = "None";
            var identifier = "None";
            if (values.Length >= 3)
            {
                statusName = values[2].ToString();
            }
            if (values.Length >= 4)
            {
                identifier = values[3].ToString();
            }
            var boreholeIds = ExpressionHelper.GetBoreholeIdsForLessThanFormationTop(category, boreholeToCompletionsLookup,
                formationId, statusName, identifier).ToList();
            if (!boreholeIds.Any())
            {
                return new List<string> { "false" };
            }
            return ExpressionHelper.BuildExpressionByIds("b.Id", boreholeIds);
        }

		private string GetExpressionStringForZoneRange(Category.Category category, params object[] values)
		{
            var parameterExpString = ExpressionHelper.GetExpressionStringForZoneRange(category, _minDepthExpression, _maxDepthExpression, values);
            // The helper's predicate is wrapped as "Operand.Any(p=>...)", so a borehole matches
            // when any one perforation satisfies it.
            return string.Format("{0}.Any(p=>{1})", category.Operand, parameterExpString);
		}
		#endregion

		#region BuildExpressionStringForAll
		public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
		{
			return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
		}
		#endregion

		#region Build Expression Strings
		/// <summary>
		/// The parsed numbers only decide the order. The raw values are written into the string,
		/// formatted with the current culture. For example, "3000" and "2500" give
		/// "X.Any(p=&gt;p.StartDepth&gt;=2500&amp;&amp;p.EndDepth&lt;=3000)". If both fail to parse
		/// they compare as equal and the else branch is taken.
		/// </summary>
		private string GetExpressionStringForInRangeNumber(string operand, params object[] values)
		{
			double fromValue;
			double.TryParse(values[0].ToString(), out fromValue);
			double toValue;
			double.TryParse(values[1].ToString(), out toValue);
			string expString;
			if (fromValue < toValue)
			{
                expString = string.Format("{0}.Any(p=>p.StartDepth>={1}&&p.EndDepth<={2})",
                    operand, values[0], values[1]);
			}
			else
			{
				expString = string.Format("{0}.Any(p=>p.StartDepth>={1}&&p.EndDepth<={2})",
				   operand, values[1], values[0]);
			}
		    return expString;
		}

		private string GetExpressionStringForGreaterThan(string operand, params object[] values)
		{
			return string.Format("{0}.Any(p=>p.StartDepth>={1})", operand, values[0]);
		}

		private string GetExpressionStringForLessThan(string operand, params object[] values)
		{
			return string.Format("{0}.Any(p=>p.EndDepth<={1})", operand, values[0]);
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
