/*
 * Builds a presence test for imported cumulative production. BoolContainsData yields the metadata
 * ExpressionString, and any other operator yields Not.Operation followed by that string in
 * parentheses. The multi-row method yields the single condition true whatever rows are given.
 */
using System.Collections.Generic;
using GARRALIN.Kingdom.WellQuery.Models.Category;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public partial class ImportedCumulativeProductionExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
           if (@operator.Equals(Operator.BoolContainsData))
                yield return category.CategoryMetadata.ExpressionString;
            else
                yield return $"{Operator.Not.Operation}({category.CategoryMetadata.ExpressionString})";
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            yield return "true";
        }
    }
}
