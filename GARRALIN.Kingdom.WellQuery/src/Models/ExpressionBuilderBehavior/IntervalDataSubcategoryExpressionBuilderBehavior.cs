/*
 * Builds depth tests on a variable named `interval` for an interval-data subcategory. The strings
 * have no outer wrapper and are placed inside a search whose lambda names its item `interval`. The
 * operator picks the form: formation-top and zone ranges go to ExpressionHelper, while IsInRange
 * and single-bound comparisons are built here with invariant-culture numbers. An empty value array
 * gives "true", so the subcategory then adds no constraint.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GARRALIN.Kingdom.WellQuery.Models.Category;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class IntervalDataSubcategoryExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator,
            params object[] values)
        {
            if (!values.Any())
            {
                yield return "true";
            }
            else if (@operator.Equals(Operator.IsInFormationTopRange) || @operator.Equals(Operator.IsGreaterThanOrEqualToFormationTop) || @operator.Equals(Operator.IsLessThanOrEqualToFormationTop))
            {
                yield return ExpressionHelper.GetParameterStringForFormationTopDepthRangeSubcategory(@operator, values);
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
                double value;
                // An unparsable value leaves `value` at 0, so "abc" gives "interval.EndDepth>=0".
                double.TryParse(values[0].ToString(), out value);
                // Only IsLessThanOrEqualTo tests the start depth. Every other operator that
                // reaches here tests the end depth, e.g. 1500 with IsGreaterThanOrEqualTo gives
                // "interval.EndDepth>=1500".
                var queryString = @operator.Equals(Operator.IsLessThanOrEqualTo)
                    ? CreateLessThanDepthRangeString(value)
                    : CreateGreaterThanDepthRangeString(value);
                yield return queryString;
            }
            
        }

        private string GetExpressionStringForInRangeNumber(string operand, params object[] values)
        {
            if (!values.Any())
            {
                return "true";
            }

            // Reads values[0] and values[1], so two entries are needed. A null at either bound
            // drops the constraint.
            if (values[0] == null || values[1] == null)
            {
                return "true";
            }

            double value1;
            double.TryParse(values[0].ToString(), out value1);

            double value2;
            double.TryParse(values[1].ToString(), out value2);
            string queryString;
            // Orders the bounds so either entry order works: 3000 then 2000 gives low 2000 and
            // high 3000. Equal values take the else branch and give the same result.
            if (value1 < value2)
            {
                queryString = CreateBetweenDepthRangeString(value1, value2);
            }
            else
            {
                queryString = CreateBetweenDepthRangeString(value2, value1);
            }
            return queryString;
        }

        private string CreateGreaterThanDepthRangeString(double value)
        {
            // InvariantCulture writes 1500.5 with a '.' separator under any locale, where a comma
            // locale would otherwise give "1500,5".
            return string.Format(
                CultureInfo.InvariantCulture,
                "interval.EndDepth>={0}", value);
        }

        private string CreateLessThanDepthRangeString(double value)
        {
            return string.Format(
                CultureInfo.InvariantCulture,
                "interval.StartDepth<={0}", value);
        }

        /// <summary>
        /// Tests overlap, not containment. Low 2000 and high 3000 give
        /// "3000&gt;=interval.StartDepth &amp;&amp; 2000&lt;=interval.EndDepth", which is true for
        /// an interval from 2500 to 3500 that lies only partly inside the range.
        /// </summary>
        private string CreateBetweenDepthRangeString(double lowValue, double highValue)
        {
            return string.Format(CultureInfo.InvariantCulture,
                "{0}>=interval.StartDepth && {1}<=interval.EndDepth", highValue, lowValue);
        }

        private string GetExpressionStringForZoneRange(Category.Category category, params object[] values)
        {
           
            return ExpressionHelper.GetExpressionStringForZoneRange(category, "interval.StartDepth", "interval.EndDepth", values);
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator,
            List<object[]> valuesList)
        {
            return ExpressionHelper.BuildExpressionStringForAll(category, @operator, valuesList);
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new System.NotSupportedException();
        }
    }
}
