/*
 * Builds formation-top quality conditions that sit inside a second-level collection test. Inner
 * conditions are made as in the depth-range builder: short rows go through the author-aware
 * helper, and rows with a fifth value become an alias id-list test. TwoLevelExpressionString wraps
 * each one in the metadata's ExpressionString with Any over SecondExpressionParameter.
 * BuildTwoCategoryExpressionString can then extend those wrapped strings with merged subcategory
 * conditions.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class FormationTopQualityExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            // Single rows of up to four values are wrapped here, and longer rows are wrapped
            // inside BuildExpressionStringForAll, so each path wraps once.
            if (values.Length <= 4)
            {
                return TwoLevelExpressionString(category, ExpressionHelper.BuildExpressionStringWithAuthor(category,@operator, "FormationTopNameId", values));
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
            // Alias rows follow all helper output and read the name, id and alias-mode text from
            // indexes 1, 2 and 4.
            foreach (var data in valuesListWithAliases)
            {
                expressionList.Add(UsingAliasesExpressionString(category, (int)data[2], data[1].ToString(), data[4].ToString()));
            }
            return TwoLevelExpressionString(category, expressionList);
        }

        private IEnumerable<string> TwoLevelExpressionString(Category.Category category, IEnumerable<string> innerExpression)
        {
            var result = new List<string>();
            foreach (var item in innerExpression)
            {
                // With ExpressionString E and parameter q, inner text A becomes E.Any(q=>(A)). An
                // empty inner string gets no body and no closing parenthesis.
                var s = new StringBuilder(); 
                s.Append(category.CategoryMetadata.ExpressionString);
                s.Append(".Any(");
                s.Append(category.CategoryMetadata.SecondExpressionParameter);
                s.Append(@"=>");
                if (item!=string.Empty)
                {
                    s.Append(@"(");
                    s.Append(item);
                    s.Append(@"))");
                }
                result.Add(s.ToString());
            }
            return result;
        }

        private string UsingAliasesExpressionString(Category.Category category, int topId, string topName, string stringAliasMode)
        {
            var s = new StringBuilder();
            // Builds the same id-list test as the depth-range builder: the pick must have the
            // first alias id that the well has in FormationTopPicks, or 0 when none is present.
            s.Append("(pick.FormationTopNameId == (new List<int>(){");
            var ids = ExpressionHelper.GetFormationTopNameIdsBasedOnAliasMode(topId, topName, category, stringAliasMode);
            foreach (var i in ids)
            {
                s.Append(string.Format("{0},", i));
            }
            s.Append(@"}.FirstOrDefault(aliasId => b.FormationTopPicks.Any(p=>p.FormationTopNameId == aliasId))))");
            return s.ToString();
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            
            string innerPart = ExpressionHelper.MergeExpressionStrings(subcategoryExpressionStrings, subcategoryOperator);
            StringBuilder s = new StringBuilder();
            List<string> result = new List<string>();
            // With no category strings, the merged subcategory part alone is tested across
            // b.FormationTopPicks.
            if (!categoryExpressionGroup.Any())
            {
                var ex = "b.FormationTopPicks.Any(pick=>" + innerPart + ")";
                result.Add(ex);
                return result;
            }
            foreach (var item in categoryExpressionGroup)
            {
                // Drops the last character, the closing parenthesis of the Any call, so
                // E.Any(q=>(A)) becomes E.Any(q=>(A)&&S) for a merged part S. Group strings must
                // not be empty.
                string external = item.Remove(item.Length - 1, 1);
                s.Clear();
                s.Append(external);
                s.Append("&&");
                s.Append(innerPart);
                s.Append(")"); 
                result.Add(s.ToString());
            }
            return result;
        }
    }
}
