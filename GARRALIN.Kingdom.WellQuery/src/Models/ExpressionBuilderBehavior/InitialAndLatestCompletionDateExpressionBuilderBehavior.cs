/*
 * Builds filter expression text that selects boreholes by their initial or latest completion date.
 * BuildExpressionString first picks an operand expression from the category name, then wraps it
 * according to the operator: a headers-only null test, a two-bound range, a one-day range for
 * equality, or a single comparison. Date literals come from ExpressionHelper, with lower bounds at
 * the start of the day and upper bounds at the helper's max-time value. Because the method uses
 * yield return, nothing is built, and no values index is checked, until the caller enumerates the
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRALIN.Kingdom.WellQuery.Models.Category;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class InitialAndLatestCompletionDateExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        /// <summary>
        /// Each branch yields exactly one string, so callers always receive a single expression for
        /// one category and operator.
        /// </summary>
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator,
            params object[] values)
        {
            var operand = string.Empty;
            // string.Equals here is case-sensitive and ordinal, so the category name must match
            // exactly for the operand to be filled.
            if (category.Name.Equals("Initial Completion Date"))
            {
                // Initial completion date is the earliest StartDate later than NullDateTime;
                // latest is the most recent. Any other category name leaves the operand empty.
                operand =
                    string.Format(
                        "b.CompletionHeaders.Where(c => c.StartDate != null && c.StartDate >new DateTime({0}, {1}, {2})).OrderBy(c => c.StartDate).FirstOrDefault().StartDate ",
                        KingdomConstants.NullDateTime.Year, KingdomConstants.NullDateTime.Month,
                        KingdomConstants.NullDateTime.Day);
            }
            else if (category.Name.Equals("Latest Completion Date"))
            {
                operand =
                    string.Format(
                        "b.CompletionHeaders.Where(c => c.StartDate != null && c.StartDate >new DateTime({0}, {1}, {2})).OrderByDescending(c => c.StartDate).FirstOrDefault().StartDate ",
                        KingdomConstants.NullDateTime.Year, KingdomConstants.NullDateTime.Month,
                        KingdomConstants.NullDateTime.Day);
            }

            // IsNullOrEmpty ignores the computed operand and checks the completion headers
            // directly.
            if (Equals(@operator, Operator.IsNullOrEmpty))
            {
                yield return GetExpressionStringForNullDate(category);
            }
            else if (Equals(@operator, Operator.IsInRange))
            {
                // The whole values array is passed, so IsInRange needs at least two entries or the
                // helper throws when indexing values[1].
                yield return GetExpressionStringForInRangeDate(operand, values);
            }

            else if (Equals(@operator, Operator.ValueIsEqualTo))
            {
                // Equality reuses one value as both bounds, which turns it into a range over that
                // whole day; 5/10 gives 5/10 at the start of the day through 5/10 at the max-time
                // value.
                yield return GetExpressionStringForInRangeDate(operand, values[0], values[0]);
            }
            else
            {
                // An operator other than greater or less-or-equal yields an empty string.
                var expressionString = string.Empty;
                if (Equals(@operator, Operator.IsGreaterOrEqualTo))
                {
                    // The operator's string form sits between the operand and the date literal, so
                    // its text must be a valid comparison in the expression language.
                    expressionString = string.Format("{0}{1}{2}", operand, @operator,
                        ExpressionHelper.GetDateValueForExpression(values[0]));
                }
                else if (Equals(@operator, Operator.IsLessThanOrEqualTo))
                {
                    // The max-time variant makes the bound cover the whole chosen day, so
                    // completions later on that day still match.
                    expressionString = string.Format("{0}{1}{2}", operand, @operator,
                        ExpressionHelper.GetDateValueForExpressionWithMaxTimeValue(values[0]));
                }

                yield return expressionString;
            }
        }

        /// <summary>
        /// Orders the two bounds so reversed input still forms a valid range; for 5/10 and 5/1 the
        /// range is 5/1 to the end of 5/10. Values that fail to parse become DateTime.MinValue
        /// before the comparison.
        /// </summary>
        private string GetExpressionStringForInRangeDate(string operand, params object[] values)
        {
            DateTime value1;
            DateTime.TryParse(values[0].ToString(), out value1);
            DateTime value2;
            DateTime.TryParse(values[1].ToString(), out value2);
            var expressionString = string.Empty;
            // Equal dates take the else branch, which yields the same range because both bounds
            // then come from the same day.
            if (value1 < value2)
            {
                expressionString = string.Format("{0}>={1}&&{0}<={2}", operand,
                    ExpressionHelper.GetDateValueForExpression(values[0]),
                    ExpressionHelper.GetDateValueForExpressionWithMaxTimeValue(values[1]));
            }
            else
            {
                expressionString = string.Format("{0}>={1}&&{0}<={2}", operand,
                    ExpressionHelper.GetDateValueForExpression(values[1]),
                    ExpressionHelper.GetDateValueForExpressionWithMaxTimeValue(values[0]));
            }
            return expressionString;
        }

        /// <summary>
        /// Matches boreholes that have completion headers but none with a real start date; a
        /// borehole with no headers does not match.
        /// </summary>
        private string GetExpressionStringForNullDate(Category.Category category)
        {
            var expressionString1 =
                string.Format(
                    "b.CompletionHeaders.All(c => c.StartDate == null || c.StartDate <=new DateTime({0}, {1}, {2}))",
                    KingdomConstants.NullDateTime.Year, KingdomConstants.NullDateTime.Month,
                    KingdomConstants.NullDateTime.Day);
            // All over an empty header collection is true, so this Any test is the part that
            // excludes boreholes without completion headers.
            var expressionString2 = "b.CompletionHeaders.Any()";
            // Any comes first, so a borehole with no headers is rejected before the All test is
            // evaluated.
            return string.Format("({0}&&{1})", expressionString2, expressionString1);
        }

        /// <summary>
        /// Multi-value requests go to the shared ExpressionHelper iteration, which
        /// FracDataBuilderBehavior and IntervalAttributesExpressionBuilderBehavior also use, so
        /// this behavior adds no logic of its own for them.
        /// </summary>
        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator,
            List<object[]> valuesList)
        {
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(
            Category.Category category,
            IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new System.NotImplementedException();
        }
    }
}
