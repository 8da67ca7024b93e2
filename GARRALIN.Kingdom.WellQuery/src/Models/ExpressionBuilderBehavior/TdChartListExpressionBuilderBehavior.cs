/*
 * Turns a time-depth chart filter (a name text plus a query option) into query expression strings
 * over a borehole b. BuildExpressionString reads whether the category's items source is in
 * author-preferred mode or project mode, then each mode switches on the option. The local options
 * wrap helper-built fragments in a b.TimeDepthDatas.Any(...) test. The active variants first
 * narrow the candidate charts to those listed in the active time-depth data read from file. The
 * active-shared option instead resolves matching shared chart ids by name in memory and emits id
 * tests against b.ActiveTimeDepthDataId or, in author mode, against b.Id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Callemex;
using Callemex.PreferredTDList;
using GARRALIN.Kingdom.WellQuery.Extends.Extension;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using GARRALIN.Kingdom.WellQuery.MultiThread;
using GARRALIN.Kingdom.WellQuery.Models.Type;
using GARRALIN.Kingdom.WellQuery.Manager;
using GARRALIN.Kingdom.WellQuery.Services.Contracts;
using GARRALIN.Kingdom.WellQuery.Factory;
using GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class TdChartListExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        /// <summary>
        /// values[0] is the name text, taken through ToString, and values[1] must be a
        /// TdChartQueryOption; fewer than two values, or another type at index 1, throws before any
        /// expression is built.
        /// </summary>
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            if(category.ItemsSource.TDChartModeIsAuthorPreferredMode())
            {
                return AuthorPreferredModeResults((TdChartQueryOption)values[1], category, @operator, values[0].ToString());
            }

            return ProjectModeResults((TdChartQueryOption)values[1], category, @operator, values[0].ToString());
        }


        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            // Only the category and the rows are handed to the shared helper, as in the Texas
            // behavior.
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
        }
        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            // Combining with a subcategory is not offered for this category, so callers get
            // NotSupportedException.
            throw new NotSupportedException();
        }

        private IEnumerable<string> ProjectModeResults(TdChartQueryOption option, Category.Category category, Operator @operator, string value)
        {
            switch (option)
            {
                case TdChartQueryOption.LocalTdChart:
                    return BuildProjectPreferredQuery_Local(category, @operator, value);
                case TdChartQueryOption.ActiveLocalTdChart:
                    return BuildProjectPreferredQuery_ActiveLocal(category, @operator, value);
                case TdChartQueryOption.ActiveSharedTdChart:
                    return BuildProjectPreferredQuery_ActiveShared(category, @operator, value);
                default:
                    // An unmatched option yields null here, whereas author-preferred mode returns
                    // a literal false expression.
                    return null;
            }
        }

        private IEnumerable<string> AuthorPreferredModeResults(TdChartQueryOption option, Category.Category category, Operator @operator, string value)
        {
            switch (option)
            {
                case TdChartQueryOption.LocalTdChart:
                    return BuildAuthorPreferredQuery_Local(category, @operator, value, category.ItemsSource.LocalTimeDepthChartNames);
                case TdChartQueryOption.ActiveLocalTdChart:
                    // Uses the same wrapper as LocalTdChart, but the local candidates are first
                    // cut down to charts whose ids appear in the active data on file.
                    return BuildAuthorPreferredQuery_Local(category, @operator, value, GetActiveTDChartNameAndIdsFromFile(category, category.ItemsSource.LocalTimeDepthChartNames));
                case TdChartQueryOption.ActiveSharedTdChart:
                    return BuildAuthorPreferredQuery_Shared(category, @operator, value, GetActiveTDChartNameAndIdsFromFile(category, category.ItemsSource.SharedTimeDepthChartNames));
                default:
                    // An unknown option gives a single false expression, so the filter matches no
                    // borehole.
                    return new List<string>{ "false" };
            }
        }


        private IEnumerable<string> BuildProjectPreferredQuery_Local(Category.Category category, Operator @operator, string value)
        {
            // Project mode's plain local query is identical to author mode's, run over all local
            // chart names.
            return BuildAuthorPreferredQuery_Local(category, @operator, value, category.ItemsSource.LocalTimeDepthChartNames);
        }

        private IEnumerable<string> BuildProjectPreferredQuery_ActiveLocal(Category.Category category, Operator @operator, string value)
        {
            var expressions = new List<string>();
            // Besides the helper's fragment, the chart must be the borehole's active one and have
            // a positive BoreholeId; the fragment X follows the trailing &&, giving
            // (b.TimeDepthDatas.Any(t=>t.Id==b.ActiveTimeDepthDataId&&t.BoreholeId>0&&X)).
            string expreStart = @"(b.TimeDepthDatas.Any(t=>t.Id==b.ActiveTimeDepthDataId&&t.BoreholeId>0&&";
            var expreEnd = "))";
            foreach (var expression in ExpressionHelper.BuildExpressionByIds(category, @operator, category.ItemsSource.LocalTimeDepthChartNames, value))
            {
                expressions.Add(string.Format("{0}{1}{2}", expreStart, expression, expreEnd));
            }

            return expressions;
        }


        private IEnumerable<string> BuildProjectPreferredQuery_ActiveShared(Category.Category category, Operator @operator, string value)
        {
            // Shared charts are matched by name in memory, so the emitted expressions only compare
            // b.ActiveTimeDepthDataId with the resulting ids.
            var validActiveSharedTDChartIds = GetValidActiveSharedTDChartIds(category, @operator, value);
            var expressions = new List<string>();
            foreach (var expression in ExpressionHelper.BuildExpressionByIds("b.ActiveTimeDepthDataId", validActiveSharedTDChartIds))
            {
                expressions.Add(expression);
            }
            return expressions;
        }

        private IEnumerable<string> BuildAuthorPreferredQuery_Local(Category.Category category, Operator @operator, string value, IEnumerable<NameAndAuthor> ids)
        {
            var expressions = new List<string>();
            // Each fragment X becomes (b.TimeDepthDatas.Any(t=>X)), so a borehole matches when any
            // one of its time-depth records satisfies X.
            string expreStart = "(b.TimeDepthDatas.Any(t=>";
            var expreEnd = "))";
            foreach (var expression in ExpressionHelper.BuildExpressionByIds(category, @operator, ids, value))
            {
                expressions.Add(string.Format("{0}{1}{2}", expreStart, expression, expreEnd));
            }
            return expressions;
        }

        private IEnumerable<string> BuildAuthorPreferredQuery_Shared(Category.Category category, Operator @operator, string value, IEnumerable<NameAndAuthor> ids)
        {
            var eligibleTDChartIds = GetValidActiveSharedTDChartIds(category, @operator, value);
            // Keeps the active-data rows whose chart id matched by name and collects their
            // borehole ids, so the expressions select boreholes by b.Id through their active
            // shared chart.
            var tmp = category.ItemsSource.GetActiveTimeDepthDataFromFile().Where(p => eligibleTDChartIds.Contains(p.TDId)).Select(p => p.BoreholeId).ToList();
            return ExpressionHelper.BuildExpressionByIds("b.Id", tmp);
        }

        private IEnumerable<NameAndAuthor> GetActiveTDChartNameAndIdsFromFile(Category.Category category, IEnumerable<NameAndAuthor> ids)
        {
            // Collects the distinct chart ids named in the active data on file; entries without an
            // Id cannot match and are dropped by the HasValue test.
            var activeChartIds =  category.ItemsSource.GetActiveTimeDepthDataFromFile().Select(b => b.TDId).Distinct().ToList();
            return ids.Where(x => x.Id.HasValue && activeChartIds.Contains(x.Id.Value));         
        }

        private IEnumerable<int> GetValidActiveSharedTDChartIds(Category.Category category, Operator @operator, string nameString)
        {
            var sharedChartNames = category.ItemsSource.SharedTimeDepthChartNames;
            IEnumerable<int> eligibleTDChartIds;
            // Every comparison ignores case ordinally and skips charts with no Id. Any operator
            // other than the three string ones falls through to equality; for example, "td" with
            // StringStartsWith keeps "TD_1", while equality keeps only "td" or "TD".
            if (@operator.Equals(Operator.StringStartsWith))
            {
                eligibleTDChartIds = sharedChartNames.Where(n => n.Name.StartsWith(nameString, StringComparison.OrdinalIgnoreCase) && n.Id.HasValue).Select(n => n.Id.Value);
            }
            else if (@operator.Equals(Operator.StringEndsWith))
            {
                eligibleTDChartIds = sharedChartNames.Where(n => n.Name.EndsWith(nameString, StringComparison.OrdinalIgnoreCase) && n.Id.HasValue).Select(n => n.Id.Value);
            }
            else if (@operator.Equals(Operator.StringContains))
            {
                // IndexOf with OrdinalIgnoreCase serves as a case-insensitive Contains.
                eligibleTDChartIds = sharedChartNames.Where(n => n.Name.IndexOf(nameString, StringComparison.OrdinalIgnoreCase) >= 0 && n.Id.HasValue).Select(n => n.Id.Value);
            }
            else
            {
                eligibleTDChartIds = sharedChartNames.Where(n => n.Name.Equals(nameString, StringComparison.OrdinalIgnoreCase) && n.Id.HasValue).Select(n => n.Id.Value);
            }
            // The result is a deferred query, so it runs again against SharedTimeDepthChartNames
            // each time it is enumerated.
            return eligibleTDChartIds;
        }

    }
}
