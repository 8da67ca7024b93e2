/*
 * Builds one filter string that requires a borehole to have a cumulative-production total of the
 * chosen source whose oil, gas and water volumes fall inside optional bounds.
 * BuildExpressionString writes the source test and then calls BuildExpressionStringByType once per
 * fluid. Each call appends its own &&-joined clauses inside the same Any lambda, so all bounds
 * must hold on a single total.
 */
using GARRALIN.Kingdom.WellQuery.Models.Category;
using System.Globalization;
using System.Collections.Generic;
using System;
using System.Text;
using Callemex;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class CumProductionVolumeRangeExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        /// <summary>
        /// Provides a lambda expression string for selecting wells with cumulative production volume.
        /// </summary>
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            var expressionStringBuilder = new StringBuilder();
            expressionStringBuilder.Append("(b.ProductionCumulativeTotals.Any(p=>(p.ProductionCumulativeActivityType.Name");
            // values must hold ten entries: [0] is the source, then the option, minimum and
            // maximum for oil [1..3], gas [4..6] and water [7..9]. "Calculated" selects totals not
            // named "Imported"; any other value selects the imported ones.
            if (values[0].ToString().Equals("Calculated"))
            {
                expressionStringBuilder.Append("!=");
            }
            else
            {
                expressionStringBuilder.Append("==");
            }
            expressionStringBuilder.Append("\"Imported\")");

            expressionStringBuilder.Append(BuildExpressionStringByType("Oil", values[1], values[2], values[3], "MBO", "MMBO"));
            expressionStringBuilder.Append(BuildExpressionStringByType("Gas", values[4], values[5], values[6], "MMCF", "BCF"));
            expressionStringBuilder.Append(BuildExpressionStringByType("Water", values[7], values[8], values[9], "MBW", "MMBW"));

            // Closes the Any call and the outer parenthesis opened at the start of the string.
            expressionStringBuilder.Append("))");
            yield return expressionStringBuilder.ToString();
        }

        /// <summary>
        /// Returns an empty string when both bounds are null, so that fluid adds no condition.
        /// </summary>
        private string BuildExpressionStringByType(string type, object selectedOption, object minValue, object maxValue, string option1, string option2)
        {
            var expressionStringBuilder = new StringBuilder();
            if (minValue.IsNotNull() || maxValue.IsNotNull())
            {
                // Bounds are scaled before comparison: option1 multiplies them by 1000, option2 by
                // 1000000, and any other option leaves them as given.
                double factor = 1;
                if (selectedOption.ToString().Equals(option1))
                {
                    factor = 1000;
                }
                if (selectedOption.ToString().Equals(option2))
                {
                    factor = 1000 * 1000;
                }
                // A bound that fails to parse is dropped without error. NumberStyles.Number
                // accepts digit grouping, so "1,500" parses as 1500. Example: oil option "MMBO"
                // with minimum "2.5" appends "&&(p.OilProductionCumulative>=2500000)".
                if (minValue.IsNotNull() && double.TryParse(minValue.ToString(), System.Globalization.NumberStyles.Number, CultureInfo.InvariantCulture, out double temp1))
                {
                    expressionStringBuilder.Append(string.Format("&&(p.{0}ProductionCumulative", type));
                    expressionStringBuilder.Append(string.Format(CultureInfo.InvariantCulture, ">={0})", temp1 * factor));
                }
                if (maxValue.IsNotNull() && double.TryParse(maxValue.ToString(), System.Globalization.NumberStyles.Number, CultureInfo.InvariantCulture, out double temp2))
                {
                    expressionStringBuilder.Append(string.Format("&&(p.{0}ProductionCumulative", type));
                    expressionStringBuilder.Append(string.Format(CultureInfo.InvariantCulture, "<={0})", temp2 * factor));
                }
            }
            return expressionStringBuilder.ToString();
        }


        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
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
