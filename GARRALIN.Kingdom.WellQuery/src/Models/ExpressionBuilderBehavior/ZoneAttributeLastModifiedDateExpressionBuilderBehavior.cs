/*
 * Builds a query-expression string that matches records where any zone interval has a float, text
 * or date attribute whose LastModifyDate meets a date condition. BuildExpressionString writes the
 * same condition three times, once per attribute collection under the lambda names zaf, zat and
 * zad, and ORs them inside one ZoneIntervals.Any call. The date helpers render each value as a
 * "new DateTime(...)" literal, either at midnight or at 23:59:59 of that day.
 * BuildTwoCategoryExpressionString takes strings already produced by BuildExpressionString and
 * splices a merged subcategory condition into them, so it depends on their closing-parenthesis
 * layout.
 */
namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using GARRALIN.Kingdom.WellQuery.Models.Category;
    using GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior;

    public class ZoneAttributeLastModifiedDateExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        /// <summary>
        /// Returns a single string through yield, so the body, and any index or conversion error
        /// from values, runs only when the result is enumerated; an operator matching none of the
        /// branches leaves all three inner conditions empty.
        /// </summary>
        public IEnumerable<string> BuildExpressionString(Category category, Operator @operator, params object[] values)
        {
            var fInnerExpressionString = string.Empty;
            var aInnerExpressionString = string.Empty;
            var dInnerExpressionString = string.Empty;
            if (@operator.Equals(Operator.IsInRange))
            {
                fInnerExpressionString = this.GetExpressionStringForInRangeDate("zaf.LastModifyDate", values);
                aInnerExpressionString = this.GetExpressionStringForInRangeDate("zat.LastModifyDate", values);
                dInnerExpressionString = this.GetExpressionStringForInRangeDate("zad.LastModifyDate", values);
            }
            else if (@operator.Equals(Operator.ValueIsEqualTo))
            {
                // Passing the one value as both bounds turns equality into a whole-day range, from
                // midnight to 23:59:59 of that date.
                fInnerExpressionString = this.GetExpressionStringForInRangeDate("zaf.LastModifyDate", values[0], values[0]);
                aInnerExpressionString = this.GetExpressionStringForInRangeDate("zat.LastModifyDate", values[0], values[0]);
                dInnerExpressionString = this.GetExpressionStringForInRangeDate("zad.LastModifyDate", values[0], values[0]);
            }
            else if (@operator.Equals(Operator.IsGreaterOrEqualTo))
            {
                // The operator is formatted directly between field and literal, so this relies on
                // Operator's string form being the comparison text; the bound is midnight of the
                // given day.
                fInnerExpressionString = string.Format("{0}{1}{2}", "zaf.LastModifyDate", @operator, this.GetDateValueForExpression(values[0]));
                aInnerExpressionString = string.Format("{0}{1}{2}", "zat.LastModifyDate", @operator, this.GetDateValueForExpression(values[0]));
                dInnerExpressionString = string.Format("{0}{1}{2}", "zad.LastModifyDate", @operator, this.GetDateValueForExpression(values[0]));
            }
            else if (@operator.Equals(Operator.IsLessThanOrEqualTo))
            {
                // The bound is pushed to 23:59:59 so every time on the given day still counts as
                // less than or equal.
                fInnerExpressionString = string.Format("{0}{1}{2}", "zaf.LastModifyDate", @operator, this.GetDateValueForExpressionWithMaxTimeValue(values[0]));
                aInnerExpressionString = string.Format("{0}{1}{2}", "zat.LastModifyDate", @operator, this.GetDateValueForExpressionWithMaxTimeValue(values[0]));
                dInnerExpressionString = string.Format("{0}{1}{2}", "zad.LastModifyDate", @operator, this.GetDateValueForExpressionWithMaxTimeValue(values[0]));
            }
            else if (@operator.Equals(Operator.IsNullOrEmpty))
            {
                fInnerExpressionString = string.Format("{0}{1}{2}", "zaf.LastModifyDate", Operator.IsGreaterOrEqualTo, "new DateTime(1900, 1, 1)");
                aInnerExpressionString = string.Format("{0}{1}{2}", "zat.LastModifyDate", Operator.IsGreaterOrEqualTo, "new DateTime(1900, 1, 1)");
                dInnerExpressionString = string.Format("{0}{1}{2}", "zad.LastModifyDate", Operator.IsGreaterOrEqualTo, "new DateTime(1900, 1, 1)");
            }

            var expressionString = string.Format("(b.ZoneIntervals.Any(zi => zi.ZoneAttributeFloats.Any(zaf => {0}) || zi.ZoneAttributeTexts.Any(zat => {1}) || zi.ZoneAttributeDates.Any(zad => {2})))", fInnerExpressionString, aInnerExpressionString, dInnerExpressionString);

            if (@operator.Equals(Operator.IsNullOrEmpty))
            {
                yield return "!" + expressionString;
            }
            else
            {
                yield return expressionString;
            }
        }

        private string GetDateValueForExpression(object initialValue)
        {
            var dateTime = Convert.ToDateTime(initialValue);
            return string.Format("new DateTime({0}, {1}, {2})", dateTime.Year, dateTime.Month, dateTime.Day);
        }

        private string GetDateValueForExpressionWithMaxTimeValue(object initialValue)
        {
            var dateTime = Convert.ToDateTime(initialValue);
            return string.Format("new DateTime({0}, {1}, {2}, 23, 59, 59)", dateTime.Year, dateTime.Month, dateTime.Day);
        }

        private string GetExpressionStringForInRangeDate(string operand, params object[] values)
        {
            // A value that fails to parse leaves its date at DateTime.MinValue, which then counts
            // as the earlier date in the comparison below.
            DateTime.TryParse(values[0].ToString(), out var firstDate);

            DateTime.TryParse(values[1].ToString(), out var secondDate);

            var innerExpression = string.Empty;

            // Orders the bounds so the earlier date becomes the midnight lower bound and the later
            // one the 23:59:59 upper bound; if the first value is later, or both are equal, the
            // values are swapped into place by the else branch.
            if (firstDate < secondDate)
            {
                innerExpression = string.Format("{0}>={1}&&{0}<={2}", operand, this.GetDateValueForExpression(values[0]), this.GetDateValueForExpressionWithMaxTimeValue(values[1]));
            }
            else
            {
                innerExpression = string.Format("{0}>={1}&&{0}<={2}", operand, this.GetDateValueForExpression(values[1]), this.GetDateValueForExpressionWithMaxTimeValue(values[0]));
            }
            var firstInnerExpressionPart = string.Format("{0} != null", operand);
            return string.Format("{0}&&{1}", firstInnerExpressionPart, innerExpression);
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category category, Operator @operator, List<object[]> valuesList)
        {
            // The operator is not passed on; only the category and the value list reach the
            // helper.
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            var subcategoryExpressionPart = ExpressionHelper.MergeExpressionStrings(subcategoryExpressionStrings, subcategoryOperator);

            var result = new List<string>();
            if (!categoryExpressionGroup.Any())
            {
                return result;
            }

            foreach (var categoryExpression in categoryExpressionGroup)
            {
                // A BuildExpressionString result ends with "new DateTime(...))))": the date
                // literal, the inner Any, the ZoneIntervals.Any and the outer group. Removing
                // every "))))" and appending "))&&sub))" closes the literal and the inner Any,
                // adds the subcategory inside the zi lambda, then closes ZoneIntervals.Any and the
                // group.
                var newCategoryExpression = categoryExpression.Replace("))))", "");
                var fullExpression = newCategoryExpression.Insert(newCategoryExpression.Length, string.Format("))&&{0}))", subcategoryExpressionPart));

                result.Add(fullExpression);
            }

            return result;
        }
    }
}
