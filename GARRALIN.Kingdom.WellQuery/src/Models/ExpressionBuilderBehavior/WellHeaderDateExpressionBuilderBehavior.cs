/*
 * Builds the filter string for a borehole's create or last-modify date, testing both the
 * borehole's own date and its well's date. The category name alone picks the field, and when both
 * dates are present it also decides which one the comparison is applied to. BuildComparison turns
 * the operator and values into a date condition. The date helpers write literal new DateTime(...)
 * constructors: the start of the day for lower bounds and 23:59:59 for upper bounds, so whole days
 * are included.
 */
using System;
using System.Collections.Generic;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class WellHeaderDateExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(GARRALIN.Kingdom.WellQuery.Models.Category.Category category, Operator @operator, params object[] values)
        {
            // Only the exact name "Well Header Create Date" selects CreateDate, and any other
            // category name falls back to LastModifyDate.
            string dateFieldName = category.Name.Equals("Well Header Create Date") ? "CreateDate" : "LastModifyDate";

            if (@operator.Equals(Operator.IsNullOrEmpty))
            {
                // A date on or before 1 January 1900 counts as empty, the same as null.
                string nullCheck = string.Format("(b.{0} == null || b.{0} <= new DateTime(1900, 1, 1))", dateFieldName);
                string nullCheckWellHeader = string.Format("(b.Well.{0} == null || b.Well.{0} <= new DateTime(1900, 1, 1))", dateFieldName);
                // A row matches only when both the borehole date and the well date are empty.
                string nullCheckBoth = string.Format("{0} && {1}", nullCheck, nullCheckWellHeader);
                yield return nullCheckBoth;
            }
            else
            {
                // the comparison is applied to the borehole date or the well header date,
                // depending on which of them is present and which one is the later
                string drivingCategoryPrefix = category.Name.Equals("Well Header Create Date") ? "b." : "b.Well.";
                // refCategoryPrefix is always the opposite of drivingCategoryPrefix.
                string refCategoryPrefix = category.Name.Equals("Well Header Create Date") ? "b.Well." : "b.";
                // At least one of the two dates must be present before any branch can match.
                string baseCheck = string.Format("(b.{0} != null || b.Well.{0} != null)", dateFieldName);
                string wellHeaderCategoryAbsentCheck = string.Format("(b.Well.{0} == null && ({1}))", dateFieldName, BuildComparison("b." + dateFieldName, @operator, values));
                string boreholeCategoryAbsentCheck = string.Format("(b.{0} == null && ({1}))", dateFieldName, BuildComparison("b.Well." + dateFieldName, @operator, values));
                // When both dates are present, the two ordering branches pick which date is
                // compared, and equal dates satisfy both branches. For Well Header Create Date,
                // b.Well.CreateDate >= b.CreateDate leads to comparing b.CreateDate; for other
                // names the prefixes swap.
                string wellHeaderProceedingSelectionCheck = string.Format("(b.Well.{0} >= b.{0} && ({1}))", dateFieldName, BuildComparison(drivingCategoryPrefix + dateFieldName, @operator, values));
                string boreholeProceedingSelectionCheck = string.Format("(b.{0} >= b.Well.{0} && ({1}))", dateFieldName, BuildComparison(refCategoryPrefix + dateFieldName, @operator, values));
                string expression = string.Format("{0} && ({1} || {2} || {3} || {4})", baseCheck, wellHeaderCategoryAbsentCheck, boreholeCategoryAbsentCheck, wellHeaderProceedingSelectionCheck, boreholeProceedingSelectionCheck);
                yield return expression;
            }
        }

        private string BuildComparison(string operand, Operator @operator, params object[] values)
        {
            // IsInRange reads two values.
            if (@operator.Equals(Operator.IsInRange))
            {
                return GetExpressionStringForInRangeDate(operand, values);
            }
            else if (@operator.Equals(Operator.ValueIsEqualTo))
            {
                // ValueIsEqualTo reuses values[0] as both bounds, which covers that whole day from
                // 00:00:00 to 23:59:59.
                return GetExpressionStringForInRangeDate(operand, values[0], values[0]);
            }

            string actualExpression = String.Empty;

            if (@operator.Equals(Operator.IsGreaterOrEqualTo))
            {
                // The operator goes in through its string form between the operand and a midnight
                // date literal.
                actualExpression = string.Format("{0}{1}{2}", operand, @operator, GetDateValueForExpression(values[0]));
            }
            else if (@operator.Equals(Operator.IsLessThanOrEqualTo))
            {
                // The upper bound is the end of the given day, so a time on that day still counts.
                // For example, 2021-05-04 14:00 passes <= 2021-05-04.
                actualExpression = string.Format("{0}{1}{2}", operand, @operator, GetDateValueForExpressionWithMaxTimeValue(values[0]));
            }

            // Only the year, month and day of KingdomConstants.NullDateTime are written, and a
            // date equal to it fails the strict > test.
            string nullCheck = string.Format("{0}>new DateTime({1}, {2}, {3})", operand, KingdomConstants.NullDateTime.Year, KingdomConstants.NullDateTime.Month, KingdomConstants.NullDateTime.Day);

            return string.Format("{0}&&{1}", nullCheck, actualExpression);
        }

        private string GetDateValueForExpression(object initialValue)
        {
            // Convert.ToDateTime reads strings with the current culture, and the time of day is
            // dropped from the literal.
            var actualValue = Convert.ToDateTime(initialValue);
            return string.Format("new DateTime({0}, {1}, {2})", actualValue.Year, actualValue.Month, actualValue.Day);
        }

        private string GetDateValueForExpressionWithMaxTimeValue(object initialValue)
        {
            var actualValue = Convert.ToDateTime(initialValue);
            return string.Format("new DateTime({0}, {1}, {2}, 23, 59, 59)", actualValue.Year, actualValue.Month, actualValue.Day);
        }

        private string GetExpressionStringForInRangeDate(string operand, params object[] values)
        {
            DateTime minValue;
            // TryParse is used only to put the two bounds in order. The written literals come from
            // Convert.ToDateTime on the raw values.
            DateTime.TryParse(values[0].ToString(), out minValue);

            DateTime maxValue;
            DateTime.TryParse(values[1].ToString(), out maxValue);

            string rangeExpression;
            // Example: 2020-03-10 and 2020-03-01 are swapped to X>=new DateTime(2020, 3,
            // 1)&&X<=new DateTime(2020, 3, 10, 23, 59, 59).
            if (minValue < maxValue)
            {
                rangeExpression = string.Format("{0}>={1}&&{0}<={2}", operand, GetDateValueForExpression(values[0]), GetDateValueForExpressionWithMaxTimeValue(values[1]));
            }
            else
            {
                rangeExpression = string.Format("{0}>={1}&&{0}<={2}", operand, GetDateValueForExpression(values[1]), GetDateValueForExpressionWithMaxTimeValue(values[0]));
            }
            string nullCheck = string.Format("{0} != null", operand);
            return string.Format("{0}&&{1}", nullCheck, rangeExpression);
        }

        public IEnumerable<string> BuildExpressionStringForAll(GARRALIN.Kingdom.WellQuery.Models.Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            // Every value set goes to the shared helper, and the operator is not used.
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(GARRALIN.Kingdom.WellQuery.Models.Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new NotImplementedException();
        }
    }
}
