/*
 * Builds filters that match wells whose raster log tracks carry given log curve names, wrapping
 * each condition in a track lambda t. When the category has no name-to-id data, or every id is
 * null, it filters on the name text. Otherwise it resolves names to ids, optionally widens them
 * with aliased names from category.ItemsSource, and lets ExpressionHelper emit id conditions on
 * t.RasterLogNameId. A true flag at values[1] turns the widening on.
 */
using GARRALIN.Kingdom.WellQuery.Models.Category;
using GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities;
using Callemex;
using System;
using System.Collections.Generic;
using System.Linq;


namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class RasterLogCurveNameListExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            List<NameAndAuthor> nameIdAuthors = category.NameIdAuthors.ToList();
            // ExpressionString must contain "()", because LastIndexOf returns -1 otherwise and
            // Substring then throws. The prefix is everything before the last "()": for a template
            // ending "X.Any()))" the prefix is "X.Any", and the output becomes "X.Any(t=>cond)))".
            var lastHelper = category.CategoryMetadata.ExpressionString.LastIndexOf("()", StringComparison.Ordinal);
            var beforeHelper = category.CategoryMetadata.ExpressionString.Substring(0, lastHelper);

            if (!nameIdAuthors.Any() || nameIdAuthors.All(n => n.Id.IsNull()))
            {
                // The operator's string form is spliced in as the member called on the name, and
                // the value is escaped so it stays one string literal.
                return new List<string>
                {
                    $"{beforeHelper}(t=>t.RasterLogName.Name{@operator}(\"{EscapeStringLiteral(values[0].ToString())}\"))))"
                };
            }

            var ids = ExpressionHelper.GetIdsByName(@operator, nameIdAuthors, values[0].ToString()).ToList();
            // When values[1] is present it must be a boxed bool.
            if (values.Length > 1 && (bool)values[1])
            {
                //need to get all of the log names in a raster group 
                var logsInRasterGroup = category.ItemsSource.GetAliasedRasterGroupNameIdsFromLogNameId(ids);
                //union all the log names into the initial list
                ids.AddRange(logsInRasterGroup);
            }
            var expressions = new List<string>();
            // Distinct drops ids that arrive both directly and through the raster group.
            foreach (var x in ExpressionHelper.BuildExpressionByIds("t.RasterLogNameId", ids.Distinct()))
            {
                expressions.Add($"{beforeHelper}(t=>{x})))");
            }

            return expressions;
        }
        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            List<NameAndAuthor> nameIdAuthors = category.NameIdAuthors.ToList();

            if (!nameIdAuthors.Any()) return ExpressionHelper.BuildExpressionByNames(category, valuesList);

            if (nameIdAuthors.Any() && nameIdAuthors.All(n => n.Id.IsNull())) return ExpressionHelper.BuildExpressionByNames(category, valuesList);


            var ids = new List<int>();
            var nameIdLookUp = nameIdAuthors.ToLookup(x => x.Name, StringComparer.OrdinalIgnoreCase);
            // The lookup ignores case, and value entries with an unknown name are skipped rather
            // than failing.
            foreach (var values in valuesList.Where(x => nameIdLookUp.Contains(x[0].ToString())))
            {
                // A null id becomes 0.
                var serialIdArray = nameIdLookUp[values[0].ToString()].Select(x => x.Id.GetValueOrDefault());
                ids.AddRange(serialIdArray);
                if (values.Length > 1 && (bool)values[1])
                {
                    //need to get all of the log names in a raster group 
                    var logsInRasterGroup = category.ItemsSource.GetAliasedLogNameIdsFromLogNameId(serialIdArray);
                    //union all the log names into the initial list
                    ids.AddRange(logsInRasterGroup);
                }
            }


            var expressions = new List<string>();
            foreach (var x in ExpressionHelper.BuildExpressionByIds("t.RasterLogNameId", ids.Distinct()))
            {
                // Unlike BuildExpressionString, this method uses a fixed file, section and track
                // prefix rather than one taken from the category metadata.
                expressions.Add($"{"b.RasterLogFiles.Any(f => f.RasterLogSections.Any(s => s.RasterLogTracks.Any"}(t=>{x})))");
            }

            return expressions;
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings,
            Operator subcategoryOperator)
        {
            // The subcategory condition is placed inside the file and section lambdas opened by
            // this prefix.
            return ExpressionHelper.BuildTwoCategoryExpressionStringWithDepthRangeSubcategory(category, categoryExpressionGroup, subcategoryExpressionStrings, subcategoryOperator, "b.RasterLogFiles.Any(f => f.RasterLogSections.Any(s =>");
        }

        private static string EscapeStringLiteral(string value)
        {
            // Backslashes are doubled before quotes are escaped, so the backslash added for a
            // quote is not doubled again: a"b\ becomes a\"b\\.
            return value.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }
    }
}
