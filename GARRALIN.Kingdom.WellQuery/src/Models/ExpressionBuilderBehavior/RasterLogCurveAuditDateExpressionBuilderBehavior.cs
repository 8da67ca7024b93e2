/*
 * Builds one filter string that is true for a borehole when any section of any of its raster log
 * files has a date, named by category.Operand, that meets the operator. Null checks and range and
 * equality tests come from ExpressionHelper. The open-ended comparisons are assembled here from
 * the operand, the operator and a date lower bound.
 */
using GARRALIN.Kingdom.WellQuery.Models.Category;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class RasterLogCurveAuditDateExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            string rasterExpressionStringOperator = string.Empty;

            // The condition is placed inside these two lambdas, which bind f to a raster file and
            // s to a section; the suffix closes both Any calls.
            string rasterStringPrefix = "b.RasterLogFiles.Any(f => f.RasterLogSections.Any(s => ";
            string rasterStringSuffix = "))";

            if (@operator.Equals(Operator.IsNullOrEmpty))
            {
                rasterExpressionStringOperator = ExpressionHelper.GetExpressionStringFOrNullDate(category);
            }
            else if (@operator.Equals(Operator.IsInRange))
            {
                rasterExpressionStringOperator = ExpressionHelper.GetExpressionStringForInRangeDate(category.Operand, values);
            }
            else if (@operator.Equals(Operator.ValueIsEqualTo))
            {
                // Equality reuses the range builder with the same date as both bounds, so only
                // values[0] is read.
                rasterExpressionStringOperator = ExpressionHelper.GetExpressionStringForInRangeDate(category.Operand, new[] { values[0], values[0] });
            }
            else
            {
                string isWellNotNullExpressionString = string.Format("{0} != null", category.Operand);
                string valuesExpressionString = string.Empty;

                //No need to check if the date is increased by a day due if equal will show up.
                if (@operator.Equals(Operator.IsGreaterOrEqualTo))
                {
                    // The operator's string form is written directly between operand and value, so
                    // the result relies on it formatting as a comparison symbol.
                    valuesExpressionString = string.Format("{0}{1}{2}",
                        category.Operand,
                        @operator,
                        ExpressionHelper.GetDateValueForExpression(values[0]));
                }
                else if (@operator.Equals(Operator.IsLessThanOrEqualTo))
                {
                    // The upper bound uses the helper variant with the maximum time value, unlike
                    // the lower bound above.
                    valuesExpressionString = string.Format("{0}{1}{2}",
                                                    category.Operand,
                                                    @operator,
                                                    ExpressionHelper.GetDateValueForExpressionWithMaxTimeValue(values[0]));
                }

                // Requires the date to be strictly after KingdomConstants.NullDateTime, so that
                // date and any earlier one never match these comparisons.
                string nullDateCompare = string.Format("{0}>new DateTime({1}, {2}, {3})", category.Operand, KingdomConstants.NullDateTime.Year, KingdomConstants.NullDateTime.Month, KingdomConstants.NullDateTime.Day);
                valuesExpressionString = string.Format("{0}&&{1}", nullDateCompare, valuesExpressionString);

                // Final shape: Operand != null && Operand>new DateTime(y, m, d) &&
                // Operand<op><value>.
                rasterExpressionStringOperator = string.Format("{0}&&{1}", isWellNotNullExpressionString, valuesExpressionString);
            }

            // For example, the result reads b.RasterLogFiles.Any(f => f.RasterLogSections.Any(s =>
            // condition)).
            yield return string.Format("{0}{1}{2}", rasterStringPrefix, rasterExpressionStringOperator, rasterStringSuffix);
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new NotSupportedException();
        }
    }
}
