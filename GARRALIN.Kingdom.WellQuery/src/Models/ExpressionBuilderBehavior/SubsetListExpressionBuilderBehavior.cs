/*
 * Builds filter expressions for subset-list categories, where each chosen value is already a
 * complete condition string; a single selection is yielded unchanged, while a list of selections
 * is handed to ExpressionHelper.
 */
using System.Collections.Generic;

using GARRALIN.Kingdom.WellQuery.Models.Category;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public partial class SubsetListExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        /// <summary>
        /// The chosen value is already a complete condition and is passed through as is.
        /// </summary>
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            // Only values[0] is used and any further values are ignored; a null first value throws
            // here.
            var condition = values[0].ToString();
            yield return condition;
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            // The operator is not passed on, so every operator gives the same result here.
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
            
        }
    }
}
