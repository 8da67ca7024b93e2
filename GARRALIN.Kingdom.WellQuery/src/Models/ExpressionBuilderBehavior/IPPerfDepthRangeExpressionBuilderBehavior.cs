/*
 * Builds one depth test over perforations reached through both the initial-potential and the
 * production test records of b.ProductionTestHeaders. values[0] must be a List<object[]> of inner
 * conditions, each with an Operator at index 0 and an object[] of at least two values at index 1.
 * Each condition becomes a depth comparison on t, the conditions are joined by the outer
 * operator's string form, and the joined text replaces both EXPRESSION placeholders.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GARRALIN.Kingdom.WellQuery.Models.Category;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public partial class IPPerfDepthRangeExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            var s = new StringBuilder();
            string ex = "b.ProductionTestHeaders.Any(pth=>pth.TestInitialPotentials.Any(tip=>tip.TestInitialPotentialPerforations.Any(t=>EXPRESSION))||pth.TestProductions.Any(tp=>tp.TestProductionPerforations.Any(t=>EXPRESSION)))";
            bool addOperator = false;
            foreach (var item in (List<object[]>)values[0])
            {
                if (addOperator)
                {
                    s.Append(@operator);
                }
                // Only IsInRange, IsGreaterOrEqualTo and IsLessThanOrEqualTo add text, while
                // addOperator is set after every condition whatever its operator.
                var innerOperator = (Operator)item[0];
                object[] innerValues = new object[] { ((object[])item[1])[0], ((object[])item[1])[1] };
                if (innerOperator.Equals(Operator.IsInRange))
                {
                    s.Append(GetExpressionStringForInRangeNumber(category.Operand, innerValues));
                }
                else if (innerOperator.Equals(Operator.IsGreaterOrEqualTo))
                {
                    s.Append(GetExpressionStringForGreaterThan(category.Operand, innerValues));
                }
                else if (innerOperator.Equals(Operator.IsLessThanOrEqualTo))
                {
                    s.Append(GetExpressionStringForLessThan(category.Operand, innerValues));
                }
                addOperator = true;
            }
            yield return ex.Replace("EXPRESSION", s.ToString());
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
        }

        private string GetExpressionStringForInRangeNumber(string operand, params object[] values)
        {
            var fromParsed = double.TryParse(values[0].ToString(), out double fromValue);
            var toParsed = double.TryParse(values[1].ToString(), out double toValue);
            string expr;
            // The smaller parsed bound becomes the start: for 5000 and 3000 the else branch gives
            // (t.StartDepth>=3000&&t.EndDepth<=5000). Equal bounds also take the else branch with
            // the same result. The text of each value is written, not the parsed number.
            if (fromValue < toValue)
            {
                expr = string.Format("(t.StartDepth>={0}&&t.EndDepth<={1})",values[0],values[1]);
            }
            else
            {
                expr = string.Format("(t.StartDepth>={0}&&t.EndDepth<={1})", values[1], values[0]);
            }
            return expr;
        }
        private string GetExpressionStringForGreaterThan(string operand, params object[] values)
        {
            // Only the first value is used, as a lower bound on StartDepth.
            return string.Format("t.StartDepth>={0}",values[0]);
        }
        private string GetExpressionStringForLessThan(string operand, params object[] values)
        {
            return string.Format("t.EndDepth<={0}", values[0]);
        }
    }
}
