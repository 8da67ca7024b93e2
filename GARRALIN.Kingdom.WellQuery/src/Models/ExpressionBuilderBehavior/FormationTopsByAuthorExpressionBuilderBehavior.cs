/*
 * Builds a test on whether the category operand holds any pick whose FormationTopNameId is among
 * the tops the items source lists for a given strat column. The result has the form
 * (operand.Count(pick => new List<int>(){ids}.Contains(pick.FormationTopNameId))>0). It is negated
 * for operators other than BoolContainsData and IsTrue. BuildTwoCategoryExpressionString inserts
 * subcategory conditions just before the closing )>0).
 */
using System.Text;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class FormationTopsByAuthorExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            var s = new StringBuilder();
            s.Append(string.Format("({0}.Count(", category.Operand));
            // With no values, or a null first value, the lambda is left out, giving
            // (operand.Count()>0).
            if (values.Any() && values[0] != null)
            {
                s.Append("pick => new List<int>(){");
                var ids = category.ItemsSource.GetFormationTopsInStratColumn(values[0].ToString()).ToList();
                if (ids.Any())
                {
                    foreach (var topId in ids)
                    {
                        s.Append(string.Format("{0},", topId));
                    }
                }
                else
                {
                    // An empty id list becomes {-1} so the initializer still holds one id.
                    s.Append("-1");
                }
                s.Append("}.Contains(pick.FormationTopNameId)");
            }

            s.Append(@")>0)");
            if (@operator.Equals(Operator.BoolContainsData) || @operator.Equals(Operator.IsTrue))
            {
                yield return s.ToString();
            }
            else
            {
                yield return string.Format("!{0}",s.ToString());
            }
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            string innerPart = ExpressionHelper.MergeExpressionStrings(subcategoryExpressionStrings, subcategoryOperator);
            var result = new List<string>();
            if (!categoryExpressionGroup.Any())
            {
                return result;
            }
            foreach (var item in categoryExpressionGroup)
            {
                if (item.Contains("new List<int>()"))
                {
                    // Length - 4 lands just before the trailing )>0). A list filter gains &&S
                    // after Contains(...), while an empty Count() gets pick=>S as its whole
                    // lambda. An empty group returns an empty list.
                    result.Add(item.Insert(item.Length - 4, string.Format("&&{0}",innerPart)));
                }
                else
                {
                    result.Add(item.Insert(item.Length - 4, string.Format("pick=>{0}", innerPart)));
                }
            }
            return result;
        }
    }
}
