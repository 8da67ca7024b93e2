/*
 * Turns a log-curve subcategory filter into one expression string that tests where a log's depth
 * interval lies. The interval runs from logData.StartDepth to StartDepth plus DepthSampleRate
 * times (ValuesCount minus one). BuildExpressionString picks the case by operator: formation-top
 * operators go to ExpressionHelper, zone range uses the two depth expressions held in the fields,
 * IsInRange tests overlap with a band, and other operators compare against one bound. The numeric
 * cases join Operand, sample-rate and count checks with && ahead of the depth test.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using System;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class DigitalLogCurveNameSubcategoryExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        private string _minDepthExpression = "logData.StartDepth";


        /// <summary>
        /// End depth of the sampled interval: the last sample sits ValuesCount-1 steps past the
        /// start, so a log starting at 1000 with rate 0.5 and 201 values ends at 1100.
        /// </summary>
        private string _maxDepthExpression = "(logData.StartDepth + (logData.DepthSampleRate * (logData.ValuesCount-1)))";
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator,
            params object[] values)
        {
            // With no values there is nothing to filter on, so the single expression "true" lets
            // every record through.
            if (!values.Any())
            {
                yield return "true";
                yield break;
            }

            if (@operator.Equals(Operator.IsInFormationTopRange) ||
                @operator.Equals(Operator.IsGreaterThanOrEqualToFormationTop) ||
                @operator.Equals(Operator.IsLessThanOrEqualToFormationTop))
            {
                yield return ExpressionHelper.GetParameterStringForFormationTopDepthRangeSubcategory(@operator, values);
                yield break;
            }

            if (@operator.Equals(Operator.IsInZoneRange))
            {
                yield return GetExpressionStringForZoneRange(category, values);
                yield break;
            }

            if (@operator.Equals(Operator.IsInRange))
            {
                yield return GetExpressionStringForInRangeNumber(category.Operand, values);
                yield break;
            }

            double start;

            // TryParse sets start to 0 when the text does not parse, and that 0 is then used as
            // the bound.
            double.TryParse(values[0].ToString(), out start);

            var nullCheck = string.Format(CultureInfo.InvariantCulture, "{0} != null && logData.DepthSampleRate != null && logData.ValuesCount > 0", category.Operand);

            // IsLessThanOrEqualTo keeps logs whose start depth is at most the bound, and every
            // other operator reaching here keeps logs whose end depth reaches the bound; bound
            // 1050 passes a log spanning 1000 to 1100 in both cases.
            var rangeString = @operator.Equals(Operator.IsLessThanOrEqualTo)
                ? CreateLessThanDepthRangeString(start)
                : CreateGreaterThanDepthRangeString(start);

            yield return string.Format(CultureInfo.InvariantCulture, "({0}&&{1})", nullCheck,
                rangeString);
        }

        private string GetExpressionStringForInRangeNumber(string operand, params object[] values)
        {
            // A null low or high value gives "true", so a half-filled range does not filter.
            if (!values.Any() || values[0] == null || values[1] == null)
            {
                return "true";
            }

            double lowValue;
            double.TryParse(values[0].ToString(), out lowValue);

            double highValue;
            double.TryParse(values[1].ToString(), out highValue);

            string rangeString;
            // The bounds may arrive in either order; they are swapped so the smaller one always
            // goes first.
            if (lowValue < highValue)
            {
                rangeString = CreateBetweenDepthRangeString(lowValue, highValue);
            }
            else
            {
                rangeString = CreateBetweenDepthRangeString(highValue, lowValue);
            }

            var nullCheck = string.Format(CultureInfo.InvariantCulture, "{0} != null && logData.DepthSampleRate != null && logData.ValuesCount > 0", operand);

            return string.Format(CultureInfo.InvariantCulture, "({0}&&{1})", nullCheck, rangeString);
        }

        private string CreateGreaterThanDepthRangeString(double value)
        {
            return string.Format(CultureInfo.InvariantCulture, "(logData.StartDepth + (logData.DepthSampleRate * (logData.ValuesCount-1)))>={0}", value);
        }

        private string CreateLessThanDepthRangeString(double value)
        {
            return string.Format(CultureInfo.InvariantCulture, "(logData.StartDepth<={0})", value);
        }

        /// <summary>
        /// Tests overlap rather than containment: the log must start no deeper than the high bound
        /// and end no shallower than the low bound. For a band of 1050 to 1200, a log spanning 1000
        /// to 1100 passes, since 1200 &gt;= 1000 and 1050 &lt;= 1100.
        /// </summary>
        private string CreateBetweenDepthRangeString(double lowValue, double highValue)
        {
            return string.Format(CultureInfo.InvariantCulture,
                "({0}>=logData.StartDepth && {1}<=(logData.StartDepth + (logData.DepthSampleRate * (logData.ValuesCount-1))))", highValue, lowValue);
        }

        /// <summary>
        /// Zone ranges reuse the field expressions, so the helper compares zone depths with the
        /// same start and end formulas as the other cases.
        /// </summary>
        private string GetExpressionStringForZoneRange(Category.Category category, params object[] values)
        {
            return ExpressionHelper.GetExpressionStringForZoneRange(category, _minDepthExpression, _maxDepthExpression, values);
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            return ExpressionHelper.BuildExpressionStringForAll(category, @operator, valuesList);
        }

        /// <summary>
        /// Combining two categories is not offered by this behaviour and throws
        /// NotSupportedException.
        /// </summary>
        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new NotSupportedException();
        }
    }
}
