/*
 * Selects boreholes whose digital log ends shallower than, deeper than or level with the last
 * measured depth of a deviation survey on the same borehole, optionally within a depth band.
 * BuildExpressionString reads all surveys, or only those reached through active deviations, along
 * with all log depth data from the project. It matches them by borehole id in memory and collects
 * qualifying ids in a set. The set goes to ExpressionHelper.BuildExpressionByIds to produce
 * expressions over b.Id, so the result filters by a fixed id list rather than by a depth formula.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using Callemex;
using Callemex.Entities;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class DigitalLogDeviationSurveyRangeExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator,
            params object[] values)
        {
            var returnList = new List<string>();
            // Unlike the other builders, no values yields an empty list, not "true".
            if (values == null || !values.Any())
            {
                return returnList;
            }

            // values[0] must be a boxed int (0 means the log ends above the survey end, 1 below
            // it, 2 level with it), and values[1] must be a boxed bool; either cast throws on
            // other types.
            var type = (int) values[0];

            var activeBoreholesOnly = (bool) values[1];

            // Both queries are turned into lists or a lookup inside this block, so all reading is
            // done before kingdom is disposed.
            using (var kingdom = category.ItemsSource.GetProject().GetKingdom())
            {
                // Both branches project to an anonymous type with one Survey property, so the
                // conditional has a single result type; the active branch reaches the survey
                // through each ActiveDeviation's DeviationSurvey.
                var surveys = !activeBoreholesOnly
                    ? kingdom.Get(new DeviationSurvey(), ds => new { Survey = ds }, ds => true,
                        false)
                        .ToList()
                    : kingdom.Get(new ActiveDeviation(), ds => new { Survey = ds.DeviationSurvey },
                        ds => true, false)
                        .ToList();

                // Rows with a null survey are dropped before grouping, so every dictionary entry
                // holds surveys that can be dereferenced.
                var nullChecked = surveys.Where(x => x.Survey != null);

                // A borehole can have several surveys; grouping keeps them all under one id, and
                // the inner loop tries each one.
                var surveyDictionary = nullChecked.GroupBy(x => x.Survey.BoreholeId).ToDictionary(x => x.Key, x => x);

                var logDatasEnumerable = kingdom.Get(new LogData(),
                    log =>
                        new
                        {
                            log.BoreholeId,
                            log.StartDepth,
                            log.DepthSampleRate,
                            log.ValuesCount
                        }, log => true, false);

                // The lookup groups logs by borehole, so each borehole is visited once with all of
                // its logs.
                var logDatas = logDatasEnumerable.ToLookup(x => x.BoreholeId);

                var ids = new HashSet<int>();
                foreach (var grouping in logDatas)
                {
                    var id = grouping.Key;

                    // A borehole without a survey has nothing to compare against and is skipped.
                    if (ids.Contains(id) || !surveyDictionary.ContainsKey(id))
                    {
                        continue;
                    }

                    var logs = grouping.ToList();

                    foreach (var log in logs)
                    {
                        // Logs lacking a start, a rate or a positive count have no end depth and
                        // are ignored; the borehole can still match through another log.
                        if (!log.StartDepth.HasValue || !log.DepthSampleRate.HasValue || !log.ValuesCount.HasValue ||
                            log.ValuesCount.Value <= 0)
                        {
                            continue;
                        }

                        // Once a borehole id is in the set, one matching log and survey pair is
                        // enough, so the remaining logs and surveys are skipped.
                        if (ids.Contains(id))
                        {
                            break;
                        }
                        // End depth of the last sample: start 1000, rate 0.5 and 201 values give
                        // 1100.
                        var endDepth = log.StartDepth.Value + (log.DepthSampleRate.Value*(log.ValuesCount.Value - 1));
                        var surveysForId = surveyDictionary[id];
                        foreach (var wrapper in surveysForId)
                        {
                            if (ids.Contains(id))
                            {
                                break;
                            }

                            var survey = wrapper?.Survey;

                            if (survey == null)
                            {
                                continue;
                            }

                            // The survey's last MD entry is taken as its deepest measured depth,
                            // so MD must hold at least one entry.
                            var maxMd = survey.MD.Last();

                            // Two values compare the end depth with maxMd directly, four add a
                            // band, and any other count adds no ids.
                            if (values.Length == 2)
                            {
                                switch (type)
                                {
                                    case 0:
                                        if (endDepth < maxMd)
                                        {
                                            ids.Add(id);
                                        }
                                        break;
                                    case 1:
                                        if (endDepth > maxMd)
                                        {
                                            ids.Add(id);
                                        }
                                        break;
                                    case 2:
                                        // Level is judged with Converter.IsDoubleEqual rather than
                                        // ==, because the end depth comes from floating-point
                                        // arithmetic.
                                        if (Converter.IsDoubleEqual(maxMd, endDepth))
                                        {
                                            ids.Add(id);
                                        }
                                        break;
                                }
                            }
                            else if (values.Length == 4)
                            {
                                // The band bounds may come in either order and are parsed with the
                                // current culture; Min and Max put them in order, and text that
                                // does not parse throws.
                                var lowValue = System.Math.Min(double.Parse(values[2].ToString()), double.Parse(values[3].ToString()));
                                var highValue = System.Math.Max(double.Parse(values[2].ToString()), double.Parse(values[3].ToString()));
                                switch (type)
                                {
                                    case 0:
                                        // Band above maxMd: with maxMd 3000 and a band of 10 to
                                        // 50, the end depth must lie from 2950 to 2990 inclusive.
                                        if (endDepth <= (maxMd - lowValue) && endDepth >= (maxMd - highValue))
                                        {
                                            ids.Add(id);
                                        }
                                        break;
                                    case 1:
                                        // Band below maxMd: with the same numbers, the end depth
                                        // must lie from 3010 to 3050 inclusive.
                                        if (endDepth >= (maxMd + lowValue) && endDepth <= (maxMd + highValue))
                                        {
                                            ids.Add(id);
                                        }
                                        break;
                                    case 2:
                                        // Either side of maxMd qualifies; && binds tighter than
                                        // ||, so each side reads as one band.
                                        if (endDepth <= (maxMd - lowValue) && endDepth >= (maxMd - highValue) ||
                                            endDepth >= (maxMd + lowValue) && endDepth <= (maxMd + highValue))
                                        {
                                            ids.Add(id);
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }

                // Because ids is a set, each borehole appears only once in the id expressions.
                returnList.AddRange(ExpressionHelper.BuildExpressionByIds("b.Id", ids));
            }

            return returnList;
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            throw new System.NotSupportedException();
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new System.NotSupportedException();
        }
    }
}
