/*
 * Turns formation-top depth-range criteria into expression strings. Rows of up to four values go
 * to the shared author-aware helper with FormationTopNameId as the column. Rows with a fifth value
 * carry an alias mode and are built here into an id-list test. BuildTwoCategoryExpressionString
 * splices merged subcategory conditions into those strings, or tests them alone across
 * FormationTopPicks when there are none.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GARRALIN.Kingdom.WellQuery.Models.Category;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class FormationTopDepthRangeExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            // A fifth value marks an alias row, so a single row of five or more values is wrapped
            // in a one-item list and sent down the multi-row path.
            if (values.Length <= 4)
            {
                return ExpressionHelper.BuildExpressionStringWithAuthor(category, @operator, "FormationTopNameId", values);
            }
            return BuildExpressionStringForAll(category, @operator, new List<object[]> { values });
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            var valuesListWithAliases = valuesList.Where(x => x.Length > 4).ToList();
            var valuesListWithOutAliases = valuesList.Where(x => x.Length <= 4).ToList();

            var expressionList = new List<string>();
            if (valuesListWithOutAliases.Any())
            {
                expressionList.AddRange(ExpressionHelper.BuildExpressionStringForAllWithAuthors(category, valuesListWithOutAliases, "FormationTopNameId"));
            }
            // Alias rows are appended after all helper output, so results are not in input order.
            // Each alias row takes its name from index 1 and its top id from index 2, which must
            // be a boxed int, and passes the text of index 4 as the alias mode.
            foreach (var data in valuesListWithAliases)
            {            
                expressionList.Add(UsingAliasesExpressionString(category, (int)data[2], data[1].ToString(),data[4].ToString()));
            }
            return expressionList;
        }

        private string UsingAliasesExpressionString(Category.Category category, int topId, string topName, string stringAliasMode)
        {
            var s = new StringBuilder();
            // For ids 11 and 12 this gives (pick.FormationTopNameId == (new
            // List<int>(){11,12,}.FirstOrDefault(...))). A pick matches the first listed id that
            // the well has, and the trailing comma is legal in a C# initializer.
            s.Append("(pick.FormationTopNameId == (new List<int>(){");
            var ids = ExpressionHelper.GetFormationTopNameIdsBasedOnAliasMode(topId, topName, category, stringAliasMode);
            foreach (var i in ids)
            {
                s.Append(string.Format("{0},",i));
            }
            s.Append(@"}.FirstOrDefault(aliasId => b.FormationTopPicks.Any(p=>p.FormationTopNameId == aliasId))))");
            return s.ToString();
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            string innerPart = ExpressionHelper.MergeExpressionStrings(subcategoryExpressionStrings, subcategoryOperator);
            StringBuilder s = new StringBuilder();
            List<string> result = new List<string>();
            if (!categoryExpressionGroup.Any())
            {
                var ex = "b.FormationTopPicks.Any(pick=>" + innerPart + ")";
                result.Add(ex);
                return result;
            }
            foreach (var item in categoryExpressionGroup)
            {
                // Each group string needs at least two characters. Its last two are dropped, and
                // the merged part is added as &&( plus the part plus three closing parentheses.
                string external = item.Remove(item.Length - 2, 2);
                s.Clear();
                s.Append(external);
                s.Append("&&(");
                s.Append(innerPart);
                s.Append(")))");
                result.Add(s.ToString());
            }
            return result;
        }
    }
}
