/*
 * Builds filters on digital log curve names. When the category has no name/id pairs, or none of
 * them has an id, it falls back to comparing the name text. Otherwise names are resolved to log
 * name ids through NameIdAuthors, optionally extended with aliased ids from the items source, and
 * turned into id filters. Two-category combining delegates to ExpressionHelper with the prefix
 * "b.LogDatas.Any(logData=>".
 */
using GARRALIN.Kingdom.WellQuery.Models.Category;
using GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities;
using Callemex;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class DigitalLogCurveNameExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            // Materialised once so the checks below do not enumerate NameIdAuthors again.
            var nameIdAuthors = category.NameIdAuthors.ToList();

            if (!nameIdAuthors.Any())
            {
                var exp =
                    new List<string>()
                        {
                            ExpressionHelper.FormatExpressionString(category.Operand, @operator,
                                values[0].ToString())
                        };
                return exp;

            }
            if (nameIdAuthors.Any())
            {
                // When every pair lacks an id, ids cannot be used, so the name text is compared
                // instead.
                if (nameIdAuthors.All(n => n.Id.IsNull()))
                {
                    var exp =
                        new List<string>()
                            {
                                ExpressionHelper.FormatExpressionString(category.Operand, @operator,
                                    values[0].ToString())
                            };
                    return exp;
                }
            }

            // Names are matched to ids according to the operator.
            var ids = ExpressionHelper.GetIdsByName(@operator, nameIdAuthors, values[0].ToString()).ToList();

            // A second value, when present, must be a bool; true adds the ids of aliased log
            // names.
            if (values.Length > 1 && (bool)values[1])
            {
                var aliasIds = category.ItemsSource.GetAliasedLogNameIdsFromLogNameId(ids);
                ids.AddRange(aliasIds);
            }

            // Distinct drops ids that appear both directly and as aliases.
            return ExpressionHelper.BuildExpressionByIds(category.Operand, ids.Distinct());
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            var nameIdAuthors = category.NameIdAuthors.ToList();

            if (!nameIdAuthors.Any())
            {
                return ExpressionHelper.BuildExpressionByNames(category, valuesList);
            }
            if (nameIdAuthors.Any())
            {
                if (nameIdAuthors.All(n => n.Id.IsNull()))
                {
                    return ExpressionHelper.BuildExpressionByNames(category, valuesList);
                }
            }

            var filteredIds = new List<int>();
            // The lookup ignores case, and one name can map to several ids. For example, pairs
            // "GR"→4 and "gr"→9 both match the value "Gr".
            var nameIdLookUp = nameIdAuthors.ToLookup(x => x.Name, StringComparer.OrdinalIgnoreCase);
            // Entries whose name is not in the lookup are dropped without error, and x[0] must be
            // non-null. If no name matches, an empty id set is passed on.
            var names = valuesList.Where(x => nameIdLookUp.Contains(x[0].ToString()));
            foreach (var nameInfo in names)
            {
                var name = nameInfo[0].ToString();
                // A pair with a null Id contributes 0 here.
                var ids = nameIdLookUp[name].Select(x => x.Id.GetValueOrDefault());
                filteredIds.AddRange(ids);
                if (nameInfo.Length > 1 && (bool)nameInfo[1])
                {
                    var aliasIds = category.ItemsSource.GetAliasedLogNameIdsFromLogNameId(ids);
                    filteredIds.AddRange(aliasIds);
                }
            }
            return ExpressionHelper.BuildExpressionByIds(category.Operand, filteredIds.Distinct());
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            return ExpressionHelper.BuildTwoCategoryExpressionStringWithDepthRangeSubcategory(category, categoryExpressionGroup, subcategoryExpressionStrings, subcategoryOperator, "b.LogDatas.Any(logData=>");
        }
    }
}
