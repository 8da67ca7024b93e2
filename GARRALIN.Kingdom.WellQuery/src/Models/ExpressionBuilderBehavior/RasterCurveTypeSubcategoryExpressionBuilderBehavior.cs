/*
 * Turns a depth operator and its values into filter strings over a raster section's depth
 * calibrations, whose span runs from the smallest to the largest DepthRegistration.
 * BuildExpressionString picks one builder per operator and yields exactly one string.
 * Formation-top and zone operators pass the two span fragments to ExpressionHelper. Plain numeric
 * operators are formatted here with the invariant culture, so decimals always use a dot. The
 * strings refer to a range variable s that the enclosing query must bind to a section.
 */
using GARRALIN.Kingdom.WellQuery.Models.Category;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class RasterCurveTypeSubcategoryExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        /// <summary>
        /// Text for the smallest and largest calibrated depth of section s, handed to
        /// ExpressionHelper by the formation-top and zone builders.
        /// </summary>
        private string _minDepthExpression = "s.RasterLogDepthCalibrations.Select(dc => dc.DepthRegistration).Min()";
        private string _maxDepthExpression = "s.RasterLogDepthCalibrations.Select(dc => dc.DepthRegistration).Max()";

        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            // With no values there is nothing to compare, so the filter is the literal true and
            // every section passes.
            if (!values.Any())
            {
                yield return "true";
            }
            else if (@operator.Equals(Operator.IsInFormationTopRange))
            {
                yield return GetExpressionStringForFormationTopRange(category, values);
            }
            else if (@operator.Equals(Operator.IsGreaterThanOrEqualToFormationTop))
            {
                yield return GetExpressionStringForGreaterThanFormationTop(category, values);
            }
            else if (@operator.Equals(Operator.IsLessThanOrEqualToFormationTop))
            {
                yield return GetExpressionStringForLessThanFormationTop(category, values);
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
                // Any operator not matched above ends up here: only IsLessThanOrEqualTo builds the
                // Min test, and every other operator builds the Max test. An unparsable value
                // leaves number at 0, since TryParse writes 0 when it fails.
                double number;
                double.TryParse(values[0].ToString(), out number);
                string result = @operator.Equals(Operator.IsLessThanOrEqualTo) ?
                                CreateLessThanDepthRangeString(number) :
                                CreateGreaterThanDepthRangeString(number);
                yield return result;
            }
        }

        private string GetExpressionStringForInRangeNumber(string operand, params object[] values)
        {
            // Returns true, meaning no filter, when either bound is null. When both bounds are
            // present, at least two values are read.
            if (!values.Any() || values[0] == null || values[1] == null)
            {
                return "true";
            }
            double lowValue;
            double.TryParse(values[0].ToString(), out lowValue);
            double highValue;
            double.TryParse(values[1].ToString(), out highValue);
            string betweenExpressionString;
            // The bounds are put in order before building, so values 3000 and 1000 become the
            // range 1000 to 3000. Equal bounds take the else branch, which gives the same result.
            if (lowValue < highValue)
            {
                betweenExpressionString = CreateBetweenDepthRangeString(lowValue, highValue);
            }
            else
            {
                betweenExpressionString = CreateBetweenDepthRangeString(highValue, lowValue);
            }
            return betweenExpressionString;
        }

        private string CreateGreaterThanDepthRangeString(double value)
        {
            // Keeps sections whose deepest calibration reaches the value. For 1500 this yields
            // "...Max() >=1500", so a section spanning 1000 to 2000 passes.
            return string.Format(CultureInfo.InvariantCulture, "s.RasterLogDepthCalibrations.Select(dc=>dc.DepthRegistration).Max() >={0}", value);
        }

        private string CreateLessThanDepthRangeString(double value)
        {
            // Keeps sections whose shallowest calibration is at or above the value. For 1500, a
            // section spanning 1000 to 2000 passes, because 1000<=1500.
            return string.Format(CultureInfo.InvariantCulture, "(s.RasterLogDepthCalibrations.Select(dc=>dc.DepthRegistration).Min()<={0})", value);
        }

        private string CreateBetweenDepthRangeString(double lowValue, double highValue)
        {
            // Tests that the query range and the section's span overlap, not that one contains the
            // other, because high is compared with Min and low with Max. For low 1000 and high
            // 2000 this gives "(2000>=...Min() && 1000<=...Max())", which a section from 1800 to
            // 2500 passes.
            return string.Format(CultureInfo.InvariantCulture, "({0}>=s.RasterLogDepthCalibrations.Select(dc=>dc.DepthRegistration).Min() && {1}<=s.RasterLogDepthCalibrations.Select(dc=>dc.DepthRegistration).Max())", highValue, lowValue);
        }

        private string GetExpressionStringForFormationTopRange(Category.Category category, params object[] values)
        {
            // Arrays of up to four values go to the plain helper unchanged. Longer arrays carry
            // alias data: positions 2 and 3 are unboxed as int, so they must hold boxed ints.
            // Positions 4, 5 and 6 are passed as text, in the order 2, 4, 3, 5, 6.
            if (values.Length <= 4)
            {
                return ExpressionHelper.GetExpressionStringForFormationTopRange(_minDepthExpression,
                    _maxDepthExpression,
                    values);
            }

            return ExpressionHelper.GetExpressionStringForFormationTopRangeUsingAliases(category,
                _minDepthExpression,
                _maxDepthExpression,
                (int)values[2],
                values[4].ToString(),
                (int)values[3],
                values[5].ToString(),
                values[6].ToString());
        }

        private string GetExpressionStringForGreaterThanFormationTop(Category.Category category, params object[] values)
        {
            // Two values or fewer go to the plain helper with the Max fragment. Longer arrays pass
            // position 1 unboxed as int and positions 2 and 3 as text to the alias variant.
            if (values.Length <= 2)
            {
                return ExpressionHelper.GetExpressionStringForGreaterThanFormationTop(_maxDepthExpression, values);
            }

            return ExpressionHelper.GetExpressionStringForGreaterThanFormationTopUsingAliases(category, _maxDepthExpression, (int)values[1], values[2].ToString(), values[3].ToString());
        }

        private string GetExpressionStringForLessThanFormationTop(Category.Category category, params object[] values)
        {
            // Same split as the greater-than case, but compared against the Min fragment.
            if (values.Length <= 2)
            {
                return ExpressionHelper.GetExpressionStringForLessThanFormationTop(_minDepthExpression, values);
            }

            return ExpressionHelper.GetExpressionStringForLessThanFormationTopUsingAliases(category, _minDepthExpression, (int)values[1], values[2].ToString(), values[3].ToString());
        }

        private string GetExpressionStringForZoneRange(Category.Category category, params object[] values)
        {
            return ExpressionHelper.GetExpressionStringForZoneRange(category, _minDepthExpression, _maxDepthExpression, values);
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            // Multiple value sets are delegated to ExpressionHelper with the category and
            // operator; the span fragments held here are not passed.
            return ExpressionHelper.BuildExpressionStringForAll(category, @operator, valuesList);
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            // Combining two categories is not supported by this behavior, so callers get
            // NotSupportedException.
            throw new NotSupportedException();
        }
    }
}
