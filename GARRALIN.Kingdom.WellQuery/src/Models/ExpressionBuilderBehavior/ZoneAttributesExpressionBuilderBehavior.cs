/*
 * Builds a query-expression string that tests one zone attribute, selected by zone id and
 * attribute definition id, on a record's zone intervals. BuildExpressionString reads the
 * positional values array, picks the float, date or text attribute collection from the type name
 * at values[5], and appends the matching condition to a shared "(b.ZoneIntervals.Any(zi =>
 * ...&&zi." prefix. Missing-value cases clear that prefix and write a negated whole-record test
 * instead. Every path ends by appending "))" to close the outer call and group.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Callemex;
using GARRALIN.Kingdom.WellQuery.Models.Category;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class ZoneAttributesExpressionBuilderBehavior : IExpresssionBuilderBehavior
	{
        /// <summary>
        /// Slots used: values[0] is the zone id, values[3] the attribute definition id, values[5]
        /// the data type name, and values[6] and values[7] the minimum and maximum, or values[6]
        /// the search text; the result is produced lazily through yield.
        /// </summary>
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            var expressionBuilder = new StringBuilder();
            var zoneId = values[0];
            var queryDataType = values[5];
            expressionBuilder.Append(string.Format(CultureInfo.InvariantCulture, "(b.ZoneIntervals.Any(zi => zi.Zone.Id=={0}&&zi.", zoneId));
            if (queryDataType.Equals("Numeric"))
            {
                // A numeric in-range request with exactly six values carries no bounds, so it is
                // treated like IsNullOrEmpty and matches records lacking any value for the
                // attribute in that zone.
                if (@operator.Equals(Operator.IsNullOrEmpty) || (@operator.Equals(Operator.IsInRange) && values.Length == 6))
                {
                    expressionBuilder.Clear();
                    expressionBuilder.Append(this.GetExpressionStringForMissingAttributeValues(values));
                }
                else
                {
                    expressionBuilder.Append(this.GetExpressionStringForInRangeNumber(values));
                }
            }
            else if (queryDataType.Equals("Date"))
            {
                if (@operator.Equals(Operator.IsNullOrEmpty))
                {
                    expressionBuilder.Clear();
                    expressionBuilder.Append(string.Format(CultureInfo.InvariantCulture, "!(b.ZoneIntervals.Any(zi => zi.Zone.Id=={0}&&zi.ZoneAttributeDates.Any(zaf => zaf.ZoneAttributeDefinitionId=={1}&&zaf.Value!=null)", values[0], values[3]));
                }
                else
                {
                    expressionBuilder.Append(this.GetExpressionStringForInRangeDate(values));
                }
            }
            else
            {
                if (@operator.Equals(Operator.IsNullOrEmpty))
                {
                    expressionBuilder.Clear();
                    // A null format argument is written as an empty string, so this tests
                    // Contains(""), which holds for any non-null value; the leading "!" then keeps
                    // records with no text value for the attribute.
                    expressionBuilder.Append(string.Format(CultureInfo.InvariantCulture, "!(b.ZoneIntervals.Any(zi => zi.Zone.Id=={0}&&zi.ZoneAttributeTexts.Any(zaf => zaf.ZoneAttributeDefinitionId=={1}&&zaf.Value!=null&&zaf.Value.Contains(\"{2}\"))", values[0], values[3], null));
                }
                else
                {
                    expressionBuilder.Append(this.GetExpressionStringForStringType(@operator, values));
                }
            }
            expressionBuilder.Append("))");
            yield return expressionBuilder.ToString();
        }

        private string GetExpressionStringForMissingAttributeValues(params object[] values)
        {
            var zoneId = values[0];
            var attributeId = values[3];
            return string.Format(CultureInfo.InvariantCulture, "!(b.ZoneIntervals.Any(zi => zi.Zone.Id=={0}&&zi.ZoneAttributeFloats.Any(zaf => zaf.ZoneAttributeDefinitionId=={1}&&zaf.Value!=null)", zoneId, attributeId);
        }

        private string GetExpressionStringForInRangeNumber(params object[] values)
        {
            var attributeId = values[3];
            var expressionBuilder = new StringBuilder();
            // For zone 4, attribute 7, minimum "10" and maximum "20", the full result is
            // "(b.ZoneIntervals.Any(zi => zi.Zone.Id==4&&zi.ZoneAttributeFloats.Any(zaf =>
            // zaf.ZoneAttributeDefinitionId==7&&zaf.Value!=null&&zaf.Value>=10&&zaf.Value<=20)))";
            // a bound that is null or fails to parse is left out, making that side open.
            expressionBuilder.Append(string.Format(CultureInfo.InvariantCulture, "ZoneAttributeFloats.Any(zaf => zaf.ZoneAttributeDefinitionId=={0}&&zaf.Value!=null", attributeId));
            double minValue;
            if (values[6].IsNotNull() && double.TryParse(values[6].ToString(), out minValue))
            {
                expressionBuilder.Append(string.Format(CultureInfo.InvariantCulture, "&&zaf.Value>={0}", minValue));
            }
            double maxValue;
            if (values[7].IsNotNull() && double.TryParse(values[7].ToString(), out maxValue))
            {
                expressionBuilder.Append(string.Format(CultureInfo.InvariantCulture, "&&zaf.Value<={0}", maxValue));
            }
            expressionBuilder.Append(")");
            return expressionBuilder.ToString();
        }

        /// <summary>
        /// Contains, EndsWith and StartsWith each get their own method call; any other operator
        /// falls through to an exact Equals match.
        /// </summary>
        private string GetExpressionStringForStringType(Operator @operator, params object[] values)
        {
            var attributeId = values[3];
            var text = ToStringLiteralContent(values[6]);

            if (@operator.Equals(Operator.StringContains))
            {
                return string.Format(CultureInfo.InvariantCulture, "ZoneAttributeTexts.Any(zaf => zaf.ZoneAttributeDefinitionId=={0}&&zaf.Value!=null&&zaf.Value.Contains(\"{1}\"))", attributeId, text);
            }
            if (@operator.Equals(Operator.StringEndsWith))
            {
                return string.Format(CultureInfo.InvariantCulture, "ZoneAttributeTexts.Any(zaf => zaf.ZoneAttributeDefinitionId=={0}&&zaf.Value!=null&&zaf.Value.EndsWith(\"{1}\"))", attributeId, text);
            }
            if (@operator.Equals(Operator.StringStartsWith))
            {
                return string.Format(CultureInfo.InvariantCulture, "ZoneAttributeTexts.Any(zaf => zaf.ZoneAttributeDefinitionId=={0}&&zaf.Value!=null&&zaf.Value.StartsWith(\"{1}\"))", attributeId, text);
            }
            return string.Format(CultureInfo.InvariantCulture, "ZoneAttributeTexts.Any(zaf => zaf.ZoneAttributeDefinitionId=={0}&&zaf.Value!=null&&zaf.Value.Equals(\"{1}\"))", attributeId, text);
        }

        private static string ToStringLiteralContent(object value)
        {
            // Backslashes are doubled before quotes are escaped; the other order would double the
            // backslash just added for each quote. For example, a"b becomes a\"b inside the
            // generated literal.
            return value == null ? null : value.ToString().Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        private string GetDateValueForExpression(object initialValue)
        {
            var dateTime = Convert.ToDateTime(initialValue);
            return string.Format(CultureInfo.InvariantCulture, "new DateTime({0}, {1}, {2})", dateTime.Year, dateTime.Month, dateTime.Day);
        }

        /// <summary>
        /// Both bounds pass through GetDateValueForExpression, so each is rendered as midnight of
        /// its day with no 23:59:59 adjustment.
        /// </summary>
        private string GetExpressionStringForInRangeDate(params object[] values)
        {
            var attributeId = values[3];
            var expressionBuilder = new StringBuilder();
            expressionBuilder.Append(string.Format(CultureInfo.InvariantCulture, "ZoneAttributeDates.Any(zaf => zaf.ZoneAttributeDefinitionId=={0}&&zaf.Value!=null", attributeId));
            DateTime minDate;
            if (values[6].IsNotNull() && DateTime.TryParse(values[6].ToString(), out minDate))
            {
                expressionBuilder.Append(string.Format(CultureInfo.InvariantCulture, "&&zaf.Value>={0}", this.GetDateValueForExpression(values[6])));
            }
            DateTime maxDate;
            if (values[7].IsNotNull() && DateTime.TryParse(values[7].ToString(), out maxDate))
            {
                expressionBuilder.Append(string.Format(CultureInfo.InvariantCulture, "&&zaf.Value<={0}", this.GetDateValueForExpression(values[7])));
            }
            expressionBuilder.Append(")");
            return expressionBuilder.ToString();
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            // Two-category combination is not available for this behaviour; calling it always
            // throws.
            throw new NotSupportedException();
        }
    }
}
