/*
 * Turns formation-top name criteria into id-list expressions. Each value row yields
 * FormationTopNameId values, either from an id it already holds or by matching a name against the
 * category's NameIdAuthors. GetIdsBasedOnAliasMode widens every id by an alias mode of 0, 1 or 2
 * through the shared helper. The collected ids are de-duplicated and passed to
 * ExpressionHelper.BuildExpressionByIds.
 */
using GARRALIN.Kingdom.WellQuery.Models.Category;
using GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities;
using System.Collections.Generic;
using System.Linq;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public partial class FormationTopExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            // A row of three or more values holds a name at index 1, a boxed int id at index 2 and
            // an optional int alias mode at index 4. A row of three or four values uses mode 0.
            if (values.Length > 2)
            {
                int mode = values.Length > 4 ? (int)values[4] : 0;
                var Id = (int)values[2];
                string TopName = values[1].ToString();
                var Ids = new List<int>();
                Ids.AddRange(GetIdsBasedOnAliasMode(Id, TopName, category, mode));
                return ExpressionHelper.BuildExpressionByIds("pick.FormationTopNameId", Ids.Distinct());
            }

            // Otherwise index 0 is a name pattern for the operator and index 1 an optional mode.
            // Each matched id is widened using its own stored name, and this path uses
            // category.Operand as the column instead of pick.FormationTopNameId.
            int aliasMode = values.Length > 1 ? (int)values[1] : 0;
            var nameIdAuthors = category.NameIdAuthors.ToList();
            string expValue = values[0].ToString();
            if (nameIdAuthors.Any())
            {
                var Ids = new List<int>();
                foreach (var topId in ExpressionHelper.GetIdsByName(@operator, nameIdAuthors, expValue).ToList())
                {
                    string name = nameIdAuthors.First(x => x.Id == topId).Name;
                    Ids.AddRange(GetIdsBasedOnAliasMode(topId, name, category, aliasMode));
                }
                return ExpressionHelper.BuildExpressionByIds(category.Operand, Ids.Distinct());
            }
            // With no NameIdAuthors to match against, the literal false is returned.
            return new List<string> { "false" };
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            var valuesListWithAliases = valuesList.Where(x => x.Length > 2).ToList();
            // Rows of one or two values take the name-pattern path. Empty rows fall into
            // neither group and are dropped.
            var valuesListWithOutAliases = valuesList.Where(x => x.Length == 1 || x.Length == 2).ToList();
            var Ids = new List<int>();
            var nameIdAuthors = category.NameIdAuthors.ToList();
            if (valuesListWithAliases.Any())
            {
                foreach (var data in valuesListWithAliases)
                {
                    var aliasMode = data.Length > 4 ? (int)data[4] : 0;
                    string TopName = data[1].ToString();
                    // StringIsEqualTo uses the id already in the row. Any other operator matches
                    // the row name only among entries whose AuthorId equals the boxed int at index
                    // 3, so such rows need at least four values.
                    if (@operator.Equals(Operator.StringIsEqualTo))
                    {
                        var Id = (int)data[2];
                        Ids.AddRange(GetIdsBasedOnAliasMode(Id, TopName, category, aliasMode));
                    }
                    else
                    {
                        var filterTops = nameIdAuthors.Where(n => n.AuthorId == (int)data[3]); 
                        var currIds = ExpressionHelper.GetIdsByName(@operator, filterTops, TopName).ToList();
                        foreach (var id in currIds)
                        {
                            string matchedName = nameIdAuthors.First(x => x.Id == id).Name;
                            Ids.AddRange(GetIdsBasedOnAliasMode(id, matchedName, category, aliasMode));
                        }
                    }
                }
            }
            // Short rows are skipped when NameIdAuthors is empty, and the ids from both kinds of
            // row feed one expression.
            if (valuesListWithOutAliases.Any() && nameIdAuthors.Any())
            {
                foreach (var data in valuesListWithOutAliases)
                {
                    string name = data[0].ToString();
                    // Index 1 of a short row is an alias mode, as in BuildExpressionString.
                    var isPriority = data.Length > 1 ? (int)data[1] : 0;
                    var nameIds = ExpressionHelper.GetIdsByName(@operator, nameIdAuthors, name);
                    foreach (var nameId in nameIds)
                    {
                        string matchedName = nameIdAuthors.First(x => x.Id == nameId).Name;
                        Ids.AddRange(GetIdsBasedOnAliasMode(nameId, matchedName, category, isPriority));
                    }
                }
            }
            return ExpressionHelper.BuildExpressionByIds("pick.FormationTopNameId", Ids.Distinct());
        }

        /// <summary>
        /// Maps 1 to AuthorPriority, 2 to Aliasing and every other value, such as 0 or 3, to None
        /// before calling the helper.
        /// </summary>
        private IEnumerable<int> GetIdsBasedOnAliasMode(int topId, string topName, Category.Category category, int aliasMode)
        {
            string stringAliasMode = "None";
            if (aliasMode == 1)
            {
                stringAliasMode = "AuthorPriority";
            }
            if (aliasMode == 2)
            {
                stringAliasMode = "Aliasing";
            }
            return ExpressionHelper.GetFormationTopNameIdsBasedOnAliasMode(topId, topName, category, stringAliasMode);
        }
    }
}
