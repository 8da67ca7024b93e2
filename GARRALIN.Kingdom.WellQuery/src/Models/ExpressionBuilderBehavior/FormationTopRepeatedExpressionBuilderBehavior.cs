/*
 * Builds tests for whether a formation top occurs more than once in the collection named by the
 * category metadata. The top is given as a name-id, optionally widened by an alias mode through
 * the shared helper. The count test is returned as is for IsTrue and negated for IsFalse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GARRALIN.Kingdom.WellQuery.Models.Category;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public partial class FormationTopRepeatedExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            // Index 1 must be a boxed int name-id, and -1 yields the literal false. Index 2 is the
            // top name and index 3 an optional alias-mode value, used through its text.
            int nameId = (int)values[1];
            
            string aliasMode = ((values.Length > 3) ? values[3].ToString() : "None");
            if (nameId != -1)
            {
                string ex = string.Empty;
                if (aliasMode.Equals("None"))
                {
                    ex = string.Format("({0}.Count({1}=>{2}=={3})>1)", category.CategoryMetadata.ExpressionString, category.CategoryMetadata.SecondExpressionParameter, "pick.FormationTopNameId", nameId);
                }
                else
                {
                    ex = GetExpressionStringUsingAuthorPriorityOrAliases(category, nameId, values[2].ToString(), aliasMode);
                }
                // This runs lazily as an iterator, and for a valid id any operator other than
                // IsTrue and IsFalse yields nothing.
                if(@operator.Equals(Operator.IsTrue)) yield return ex;
                else if (@operator.Equals(Operator.IsFalse))
                {
                    yield return string.Format("!{0}", ex);
                }
            }
            else
            {
                yield return "false";
            }
        }

        private string GetExpressionStringUsingAuthorPriorityOrAliases(Category.Category category, int id, string name, string aliasMode)
        {
            var s = new StringBuilder();
            // Doubled braces are string.Format escapes for the literal braces of the list
            // initializer. The count keeps entries whose id equals the first alias id present in
            // the well's FormationTopPicks.
            s.Append(string.Format("({0}.Count(x => x.FormationTopNameId == (new List<int>(){{", category.CategoryMetadata.ExpressionString));
            foreach (var item in ExpressionHelper.GetFormationTopNameIdsBasedOnAliasMode(id, name, category, aliasMode))
            {
                s.Append(string.Format("{0},", item));
            }
            s.Append(string.Format(@"}}.FirstOrDefault(aliasId => b.FormationTopPicks.Any(pick=>pick.FormationTopNameId == aliasId))))>1)"));
            return s.ToString();
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
        }
    }
}
