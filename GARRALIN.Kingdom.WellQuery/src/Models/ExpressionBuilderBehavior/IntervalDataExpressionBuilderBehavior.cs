/*
 * Builds filters for an interval-data category whose main test joins the category operand to the
 * operator's string form. Depth subcategory tests are nested inside a search over the borehole's
 * interval records. BuildExpressionString yields one string, BuildExpressionStringForAll yields
 * the constant "true", and two-category building is handed to ExpressionHelper with the interval
 * prefix.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using GARRALIN.Kingdom.WellQuery.Properties;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class IntervalDataExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            var query = new StringBuilder();
            // BoolContainsData and IsTrue keep the operand-plus-operator test as written. Every
            // other operator yields its negation, "!(" followed by the same test and ")".
            if (@operator.Equals(Operator.BoolContainsData) || @operator.Equals(Operator.IsTrue))
            {
                query.Append(string.Format("({0}{1})", category.Operand, @operator));
            }
            else
            {
                query.Append(string.Format("!({0}{1})", category.Operand, @operator));
            }

            yield return query.ToString();
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            yield return "true";
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            // The prefix names the lambda variable `interval`, and the subcategory behaviour's
            // strings such as "interval.StartDepth<=..." depend on that name.
            return ExpressionHelper.BuildTwoCategoryExpressionStringWithDepthRangeSubcategory(category, categoryExpressionGroup, subcategoryExpressionStrings, subcategoryOperator, "b.IntervalRecords.Any(interval=>");
        }
    }
}
