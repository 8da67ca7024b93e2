using System.Linq;
using System.Collections.Generic;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using System.Text;
using System.Globalization;
using System;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class RasterLogCurveScaleExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        /// <summary>
        /// Provides a lambda expression string for selecting wells that has raster log curve scale with desired value and operator
        /// (Example: extracting wells, which have at least one raster log which has raster log curve scale is grater than or equal to 4)
        /// wells.Any(s=>s.RasterLogCurves.Any(rc=>rc.RasterLog.LogData.RasterAxes.Any(s=>s.VerticalScale.Value>= (value) )))
        /// </summary>
        /// <param name="category">Selected Category(ex: raster type category)</param>
        /// <param name="operator">compare eperator</param>
        /// <param name="values">selected values</param>
        /// <returns>lambda expression string</returns>
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            StringBuilder expressionStringBuilder = new StringBuilder();

            //It will append following expression string
            //wells.Any(s=>s.RasterLogCurves.Any(rc=>rc.RasterLog.LogData.RasterAxes.Any(s=>
            expressionStringBuilder.Append(category.CategoryMetadata.ExpressionString);
            expressionStringBuilder.Remove(category.CategoryMetadata.ExpressionString.Length - 2, 2);

            //appending expression string
            if (@operator.Equals(Operator.ValueIsEqualTo) || @operator.Equals(Operator.IsGreaterOrEqualTo)
                || @operator.Equals(Operator.IsLessThanOrEqualTo))
            {
                expressionStringBuilder.Append("s => s.VerticalScale.Value");
                if (@operator.Equals(Operator.IsGreaterOrEqualTo))
                {
                    expressionStringBuilder.Append(">=(");
                }
                else if (@operator.Equals(Operator.IsLessThanOrEqualTo))
                {
                    expressionStringBuilder.Append("<=(");
                }
                else
                {
                    expressionStringBuilder.Append(".Equals(");
                }
                expressionStringBuilder.Append(Convert.ToString(values[0], CultureInfo.InvariantCulture));
                expressionStringBuilder.Append(")))");
            }
            //appending expression string
            if (@operator.Equals(Operator.IsInRange))
            {
                expressionStringBuilder.Append("s =>");
                expressionStringBuilder.Append(GetExpressionStringForInRangeNumber("s.VerticalScale.Value", values));
                expressionStringBuilder.Append("))");
            }

            if (@operator.Equals(Operator.IsNullOrEmpty))
            {
                expressionStringBuilder.Append("s => !s.VerticalScale.HasValue))");
            }

            yield return expressionStringBuilder.ToString();
        }

        string GetExpressionStringForInRangeNumber(string operand, params object[] values)
        {
            if (!values.Any())
            {
                return "true";
            }
            var minValue = 0.0;
            double.TryParse(Convert.ToString(values.ElementAtOrDefault(0)), out minValue);
            var maxValue = 0.0;
            double.TryParse(Convert.ToString(values.ElementAtOrDefault(1)), out maxValue);
            string numberRangeExpressionString;
            if (minValue < maxValue)
            {
                numberRangeExpressionString = string.Format(CultureInfo.InvariantCulture,
                 "({0}>={1}&&{0}<={2})", operand, minValue, maxValue);
            }
            else
            {
                numberRangeExpressionString = string.Format(CultureInfo.InvariantCulture,
                  "({0}>={1}&&{0}<={2})", operand, maxValue, minValue);
            }

            var expressionString = string.Format(CultureInfo.InvariantCulture, "{0} != null",
                operand.EndsWith(".Value") ? operand.Substring(0, operand.Length - ".Value".Length) : operand);
            return string.Format(CultureInfo.InvariantCulture, "({0}&&{1})", expressionString, numberRangeExpressionString);
        }
        /// <summary>
        /// Provides a lambda expression string for selecting wells that has raster log curve scale with desired operator and values
        /// </summary>
        /// <param name="category">Selected Category(ex: raster log curve)</param>
        /// <param name="operator">compare eperator</param>
        /// <param name="values">selected values</param>
        /// <returns>lambda expression string</returns>
        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
        }
        /// <summary>
        /// Dose not have implementation because, for the only category the subcategory is provided.
        /// </summary>
        /// <param name="category"></param>
        /// <param name="categoryExpressionGroup"></param>
        /// <param name="subcategoryExpressionStrings"></param>
        /// <param name="subcategoryOperator"></param>
        /// <returns></returns>
        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category,
            IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings,
            Operator subcategoryOperator)
        {
            throw new NotImplementedException();
        }
    }
}
