using GARRALIN.Kingdom.WellQuery.Models.Category;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    /// <summary>
    /// This is subcategory expression builder (Depth range expression builder)
    /// </summary>
    public class RasterLogCurveSubcategoryExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        /// <summary>
        /// These min and max depth expressions are handed to the shared zone-range helper. They
        /// range over the same calibrations as the Create* methods.
        /// </summary>
        private string _minDepthExpression = "s.RasterLogDepthCalibrations.Select(dc => dc.DepthRegistration).Min()";

        private string _maxDepthExpression = "s.RasterLogDepthCalibrations.Select(dc => dc.DepthRegistration).Max()";

        /// <summary>
        /// Provides a partial lambda expression string for raster log curve categories with subcategory expression(subcategory is depth range)
        /// For ex: extracting well,which has raster log curve(From scale) is in the range(100-1000));
        ///         partial lambda expression is: s=>s.RasterLogDepthCalibration.Select(dc=>dc.Registration).Min >=100 && s=>s.RasterLogDepthCalibration.Select(dc=>dc.Registration).Max <=1000
        /// </summary>
        /// <param name="category">Selected category(ex: raster log curve type category)</param>
        /// <param name="operator">compare operator</param>
        /// <param name="values">selected values</param>
        /// <returns></returns>
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            // No values means no depth restriction.
            if (!values.Any())
            {
                yield return "true";
            }
            else if (@operator.Equals(Operator.IsInFormationTopRange)
                || @operator.Equals(Operator.IsGreaterThanOrEqualToFormationTop) || @operator.Equals(Operator.IsLessThanOrEqualToFormationTop))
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
                var depthValue = 0.0;
                // Parsing uses the current culture, unlike the invariant output. A failed parse
                // leaves the depth at 0.
                double.TryParse(values[0].ToString(), out depthValue);

                // Only IsLessThanOrEqualTo picks the less-than form. Every other remaining
                // operator falls to greater-than.
                var expressionString = @operator.Equals(Operator.IsLessThanOrEqualTo) ?
                    CreateLessThanDepthRangeString(depthValue) : CreateGreaterThanDepthRangeString(depthValue);

                //returns following expression string
                //(s.RasterLogDepthCalibrations.Select(dc=>dc.DepthRegistration).Max() >=3000)
                yield return expressionString;
            }
        }

        string GetExpressionStringForInRangeNumber(string operand, params object[] values)
        {
            // A null bound on either side removes the depth restriction.
            if (!values.Any() || (values[0] == null || values[1] == null))
            {
                return "true";
            }
            var minValue = 0.0;
            double.TryParse(values[0].ToString(), out minValue);
            var maxValue = 0.0;
            double.TryParse(values[1].ToString(), out maxValue);
            string expressionString;

            // The bounds are swapped when reversed. Equal values take the else branch with the
            // same result.
            if (minValue < maxValue)
            {
                expressionString = CreateBetweenDepthRangeString(minValue, maxValue);
            }
            else
            {
                expressionString = CreateBetweenDepthRangeString(maxValue, minValue);
            }

            return expressionString;
        }

        string CreateGreaterThanDepthRangeString(double value)
        {
            // The deepest registration must reach the value, so any calibration at or below it
            // qualifies.
            return string.Format(CultureInfo.InvariantCulture, "(s.RasterLogDepthCalibrations.Select(dc=>dc.DepthRegistration).Max() >={0})", value);
        }

        string CreateLessThanDepthRangeString(double value)
        {
            // The shallowest registration must be at or above the value.
            return string.Format(CultureInfo.InvariantCulture, "(s.RasterLogDepthCalibrations.Select(dc=>dc.DepthRegistration).Min()<={0})", value);
        }

        string CreateBetweenDepthRangeString(double lowValue, double highValue)
        {
            // The high bound is compared to Min and the low bound to Max, so this tests overlap
            // rather than containment. For example, range 100–1000 and calibrations 500–2000 give
            // 1000>=500 and 100<=2000, so the well matches.
            return string.Format(CultureInfo.InvariantCulture, "({0}>=s.RasterLogDepthCalibrations.Select(dc=>dc.DepthRegistration).Min() && {1}<=s.RasterLogDepthCalibrations.Select(dc=>dc.DepthRegistration).Max())", highValue, lowValue);
        }

        string GetExpressionStringForZoneRange(Category.Category category, params object[] values)
        {
            return ExpressionHelper.GetExpressionStringForZoneRange(category, _minDepthExpression, _maxDepthExpression, values);
        }

        /// <summary>
        /// Provides a partial lambda expression string for raster log curve categories with subcategory expression(subcategory is depth range) 
        /// For ex : extracting well,which has raster log curve(From scale is in the range (1-1000) and (2000-10000))
        ///          partial lambda expression is :
        ///         s=>s.RasterLogDepthCalibration.Select(dc=>dc.Registration).Min() >=1 &&s=>s.RasterLogDepthCalibration.Select(dc=>dc.Registration).Max()<=1000 && 
        ///         s=>s.RasterLogDepthCalibration.Select(dc=>dc.Registration).Min() >=2000.0 && s=>s.RasterLogDepthCalibration.Select(dc=>dc.Registration).Max() <=10000.0
        /// </summary>
        /// <param name="category"></param>
        /// <param name="operator"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            // All per-value subcategory expressions are combined by the shared helper.
            return ExpressionHelper.BuildExpressionStringForAll(category, @operator, valuesList); ;
        }
        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category,
            IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings,
            Operator subcategoryOperator)
        {
            throw new NotImplementedException();
        }
    }
}
