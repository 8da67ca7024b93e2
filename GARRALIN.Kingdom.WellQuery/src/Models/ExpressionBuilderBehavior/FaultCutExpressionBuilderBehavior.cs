/*
 * Builds filter expression strings for fault-cut criteria by handing the category, operator and
 * values to the shared author-aware helpers, with FaultCutNameId as the id column. The multi-row
 * method passes on only the category, the rows and that column name.
 */
using GARRALIN.Kingdom.WellQuery.Models.Category;
using System.Collections.Generic;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public partial class FaultCutExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
           return ExpressionHelper.BuildExpressionStringWithAuthor(category, @operator, "FaultCutNameId", values);
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            return ExpressionHelper.BuildExpressionStringForAllWithAuthors(category, valuesList, "FaultCutNameId");
        }
    }
}
