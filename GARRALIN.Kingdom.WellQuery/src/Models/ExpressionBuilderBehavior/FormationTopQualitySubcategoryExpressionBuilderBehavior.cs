/*
 * Builds formation-top quality subcategory conditions. IsNullOrEmpty yields the helper's null test
 * formatted with true. Any other operator wraps the single value row in a list and goes through
 * BuildExpressionStringForAll, which hands everything to
 * ExpressionHelper.BuildExpressionStringForAll.
 */
using System.Collections.Generic;
using GARRALIN.Kingdom.WellQuery.Models.Category;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public partial class FormationTopQualitySubcategoryExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            if (@operator.Equals(Operator.IsNullOrEmpty))
                return new List<string> {ExpressionHelper.FormatExpressionStringForNull(category, true)};

            var list = new List<object[]> { values };
            return this.BuildExpressionStringForAll(category, @operator, list);
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            return ExpressionHelper.BuildExpressionStringForAll(category, @operator, valuesList);
        }
    }
}
