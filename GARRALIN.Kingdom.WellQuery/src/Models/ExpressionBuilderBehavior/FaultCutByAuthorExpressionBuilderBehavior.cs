/*
 * Builds boolean expressions for a fault-cut category by writing the category operand followed by
 * the operator's string form. BoolContainsData and IsTrue keep the test as written, and any other
 * operator wraps it in a negation. BuildTwoCategoryExpressionString nests a merged subcategory
 * condition inside each category expression as a lambda over pick.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using System;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class FaultCutByAuthorExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            var stringBuilder = new StringBuilder();

            if (@operator.Equals(Operator.BoolContainsData)||@operator.Equals(Operator.IsTrue))
            {
                stringBuilder.Append(string.Format(CultureInfo.InvariantCulture, "({0}{1})",category.Operand, @operator));
            }
            else
            {
                stringBuilder.Append(string.Format(CultureInfo.InvariantCulture, "!({0}{1})", category.Operand,@operator));
            }
            yield return stringBuilder.ToString();

        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category,
            IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            // The subcategory strings are merged into one condition with subcategoryOperator
            // before any category string is touched.
            var stringResult = ExpressionHelper.MergeExpressionStrings(subcategoryExpressionStrings, subcategoryOperator);
            var returnCollection = new List<string>();

            // An empty category group yields an empty list, and the merged condition goes unused.
            if (!categoryExpressionGroup.Any())
            {
                return returnCollection;
            }

            foreach (var str in categoryExpressionGroup)
            {
                // Turns a count test into Any(), so that a predicate can be placed inside its
                // parentheses.
                var str1 = str.Replace(".Count>0", ".Any()");

                // Inserting two characters from the end expects the string to close with "))":
                // "(x.Items.Any())" becomes "(x.Items.Any(pick=>M))" for merged condition M.
                var fianlString = str1.Insert(str1.Length - 2, string.Format("pick=>{0}", stringResult));

                returnCollection.Add(fianlString);
            }

            return returnCollection;
        }
    }
}
