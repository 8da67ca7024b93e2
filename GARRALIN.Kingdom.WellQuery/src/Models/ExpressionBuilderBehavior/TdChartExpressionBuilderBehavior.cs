/*
 * Turns a time-depth chart query option into boolean filter strings over a borehole b.
 * BuildExpressionString picks one of two paths. In author-preferred mode, active charts come from
 * time-depth data read through the items source, and chart or borehole ids taken from it are built
 * into id-list expressions, some after querying the project's kingdom. Otherwise, fixed strings
 * test the borehole's own TimeDepthDatas and its ActiveTimeDepthDataId. In author mode, the shared
 * and no-active cases are built as set differences against the active boreholes' ids.
 */
namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    #region Using Directives

    using System.Collections.Generic;
    using System.Linq;
    using System;
    using System.Linq.Expressions;
    using GARRALIN.Kingdom.WellQuery.Models.Type;
    using Callemex.Entities;

    #endregion

    /// <summary>
    /// DataSource BuildExpression
    /// </summary>
    public class TdChartExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        #region Public Methods

        /// <summary>
        /// Build the expression string by one category, value and operator
        /// </summary>
        /// <param name="category">
        /// The single category
        /// </param>
        /// <param name="operator">
        /// The operator
        /// </param>
        /// <param name="values">
        /// The value params array
        /// </param>
        /// <returns>
        /// The <see cref="IEnumerable"/>.
        /// IEnumerable of strings
        /// </returns>
        public IEnumerable<string> BuildExpressionString(Category.Category category, GARRALIN.Kingdom.WellQuery.Models.Operator @operator, params object[] values)
        {
            // The mode is checked on every call, so the same option can yield id lists or fixed
            // predicates depending on the items source.
            if (category.ItemsSource.TDChartModeIsAuthorPreferredMode())
            {
                // values[0] is unboxed to TdChartQueryOption; an empty values array throws
                // IndexOutOfRangeException before either path runs.
                return AuthorPreferredModeResults((TdChartQueryOption)values[0], category);
            }
            
            return ProjectModeResults((TdChartQueryOption)values[0]);
        }

        /// <summary>
        /// Build the expression string by one category, value and operator for 'Add All'
        /// </summary>
        /// <param name="category">
        /// The single category
        /// </param>
        /// <param name="operator">
        /// The operator
        /// </param>
        /// <param name="valuesList">
        /// The values which is list type
        /// </param>
        /// <returns>
        /// The <see cref="IEnumerable"/>.
        /// IEnumerable of strings
        /// </returns>
        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Build the expression string by two category
        /// </summary>
        /// <param name="category">
        /// The first category
        /// </param>
        /// <param name="categoryExpressionGroup">
        /// The first category expression string
        /// </param>
        /// <param name="subcategoryExpressionStrings">
        /// The second category expression string </param>
        /// <param name="subcategoryOperator">
        /// The Join Operator
        /// </param>
        /// <returns>
        /// The <see cref="IEnumerable"/>.
        /// IEnumerable of strings
        /// </returns>
        public IEnumerable<string> BuildTwoCategoryExpressionString(
            Category.Category category,
            IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings,
            Operator subcategoryOperator)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region AuthorMode

        IEnumerable<string> AuthorPreferredModeResults(TdChartQueryOption option, Category.Category category)
        {
            // LocalTdChart and NoLocalTdChart need no active-chart data, so they stay plain
            // existence tests. Any option not listed yields the single string "false", which
            // matches no borehole.
            switch (option)
            {
                case TdChartQueryOption.LocalTdChart:
                    return new List<string> { "(b.TimeDepthDatas.Any())" };
                case TdChartQueryOption.ActiveLocalTdChart:
                    return BuildActiveLocalTdChartQuery(category);
                case TdChartQueryOption.ActiveSharedTdChart:
                    return BuildActiveSharedTdChartQuery(category);
                case TdChartQueryOption.NoLocalTdChart:
                    return new List<string> { "(!b.TimeDepthDatas.Any())" };
                case TdChartQueryOption.NoActiveTdChart:
                    return BuildNoActiveTdChartQuery(category);
                default:
                    return new List<string> { "false" };
            }
        }

        /// <summary>
        /// Wraps each id expression in an Any over the borehole's own TimeDepthDatas, so a borehole
        /// matches when one of its own charts has an id from the active set.
        /// </summary>
        IEnumerable<string> BuildActiveLocalTdChartQuery(Category.Category category)
        {
            List<string> expressionStrings = new List<string>();

            string prefix = "(b.TimeDepthDatas.Any(t=>";
            string suffix = "))";

            // The ids come from the active time-depth data, deduplicated by GetActiveTDChartIds.
            var expresstions = ExpressionHelper.BuildExpressionByIds("t.Id", GetActiveTDChartIds(category));
            foreach (var expression in expresstions)
            {
                expressionStrings.Add(string.Format("{0}{1}{2}", prefix, expression, suffix));
            }

            return expressionStrings;
        }

        IEnumerable<string> BuildActiveSharedTdChartQuery(Category.Category category)
        {
            // An active chart counts as shared when its borehole appears in the active data but
            // none of the borehole's own charts carries an active id. The local-chart strings are
            // reused here to find the boreholes to exclude.
            var results =  BuildActiveLocalTdChartQuery(category);
            IEnumerable<int> idsWithActiveLocalTDChart = Enumerable.Empty<int>();

            using (var kingdom = category.ItemsSource.GetProject().GetKingdom())
            {
                foreach (var result in results)
                {
                    // Turns each local-chart predicate into lambda text over b so the kingdom can
                    // evaluate it. Results from every string are unioned, since
                    // BuildActiveLocalTdChartQuery can return more than one string.
                    var filter = "b=>(" + result + ")";
                    var boreholeIdWithActiveLocalTDChart = kingdom.GetBoreholeIds(filter).Distinct().ToList();
                    idsWithActiveLocalTDChart = idsWithActiveLocalTDChart.Union(boreholeIdWithActiveLocalTDChart);
                }
            }

            // Example: the active data lists boreholes 1, 2 and 3; if only 1 and 3 own a chart
            // with an active id, the result is a b.Id expression for borehole 2 alone.
            var boreholeIdsWithoutActiveLocalTDChart = GetBoreholeIds(category).Except(idsWithActiveLocalTDChart);
            return ExpressionHelper.BuildExpressionByIds("b.Id", boreholeIdsWithoutActiveLocalTDChart);
        }

        IEnumerable<string> BuildNoActiveTdChartQuery(Category.Category category)
        {
            List<string> expressionStrings = new List<string>();

            using (var kingdom = category.ItemsSource.GetProject().GetKingdom())
            {
                // Every borehole id in the kingdom is fetched, because the complement is taken
                // against the whole set.
                var allBoreholes = kingdom.Get<Borehole, int>(new Borehole(), b => b.Id, b => true);
                var idsWithActiveTDChart = GetBoreholeIds(category);
                // Example: the kingdom has boreholes 1 to 5 and the active data names 2 and 4, so
                // the expressions match 1, 3 and 5.
                var boreholeIdsWithoutActiveTDChart = allBoreholes.Except(idsWithActiveTDChart);
                expressionStrings.AddRange(ExpressionHelper.BuildExpressionByIds("b.Id", boreholeIdsWithoutActiveTDChart));
            }

            return expressionStrings;
        }

        IEnumerable<int> GetBoreholeIds(Category.Category category)
        {
            // Boreholes that have any active time-depth entry in the items source's file data,
            // each id listed once.
            return category.ItemsSource.GetActiveTimeDepthDataFromFile().Select(b => b.BoreholeId).Distinct();
        }

        IEnumerable<int> GetActiveTDChartIds(Category.Category category)
        {
            return category.ItemsSource.GetActiveTimeDepthDataFromFile().Select(b => b.TDId).Distinct();
        }
        
        #endregion

        #region ProjectMode

        /// <summary>
        /// In project mode, the active chart is read from b.ActiveTimeDepthDataId, where null and
        /// -1 both mean no active chart. Because this is an iterator, an option not listed yields
        /// an empty sequence rather than "false".
        /// </summary>
        IEnumerable<string> ProjectModeResults(TdChartQueryOption option)
        {
            TdChartQueryOption type = option;
            switch (type)
            {
                case TdChartQueryOption.LocalTdChart:
                    yield return "(b.TimeDepthDatas.Any())";
                    break;
                case TdChartQueryOption.ActiveLocalTdChart:
                    // Local means the active id is among the borehole's own charts and that chart
                    // has a positive BoreholeId.
                    yield return "(b.TimeDepthDatas.Any(t=>t.Id==b.ActiveTimeDepthDataId && t.BoreholeId>0))";
                    break;
                case TdChartQueryOption.ActiveSharedTdChart:
                    // Shared means an active id is assigned but none of the borehole's own charts
                    // has that id.
                    yield return "(b.ActiveTimeDepthDataId!=null && b.ActiveTimeDepthDataId!=-1 && !b.TimeDepthDatas.Any(t=>t.Id==b.ActiveTimeDepthDataId))";
                    break;
                case TdChartQueryOption.NoLocalTdChart:
                    yield return "(!b.TimeDepthDatas.Any())";
                    break;
                case TdChartQueryOption.NoActiveTdChart:
                    yield return "(b.ActiveTimeDepthDataId==null || (b.ActiveTimeDepthDataId!=null && b.ActiveTimeDepthDataId==-1))";
                    break;
            }
        }

        #endregion
    }
}
