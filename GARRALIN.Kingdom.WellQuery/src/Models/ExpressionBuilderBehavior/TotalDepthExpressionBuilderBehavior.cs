/*
 * Turns a total-depth filter into one or more string predicates over a borehole.
 * BuildExpressionString picks a path by operator: a null test, a plain numeric comparison, a
 * min–max range, a zone range handed to ExpressionHelper, or a formation-top comparison. The
 * formation-top path does its matching in memory. It loads every borehole's total depth and the
 * formation tops for the chosen names from category.ItemsSource, keeps the ids of boreholes that
 * pass, and emits an id-based expression for them. Both id filters run in parallel over boreholes
 * and collect results in a ConcurrentBag, so the order of the returned ids is not fixed.
 */
using GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    /// <summary>
    /// Class used to build the expression for Total Depth
    /// </summary>
    public class TotalDepthExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        /// <summary>
        /// Builds the expression
        /// </summary>
        /// <param name="category"></param>
        /// <param name="operator"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public IEnumerable<string> BuildExpressionString(GARRALIN.Kingdom.WellQuery.Models.Category.Category category, Operator @operator, params object[] values)
        {
            // IsNullOrEmpty ignores values and yields a single null test on the operand, so it
            // works even when no values are given.
            if (@operator.Equals(Operator.IsNullOrEmpty))
            {
                yield return string.Format(CultureInfo.InvariantCulture, "{0} == null", category.Operand);
            }
            else
            {
                // If values comes from a dynamically loaded combobox it will not have values and the query fails.
                if (!values.Any())
                {
                    // The literal "true" matches every row, so an empty selection leaves the query
                    // unnarrowed instead of failing.
                    yield return "true";
                }
                else
                {
                    // The three formation-top operators share one path that resolves matching
                    // borehole ids up front, instead of comparing the operand inside the
                    // expression.
                    if (@operator.Equals(Operator.IsInFormationTopRange) || @operator.Equals(Operator.IsGreaterThanOrEqualToFormationTop) || @operator.Equals(Operator.IsLessThanOrEqualToFormationTop))
                    {
                        // This can yield several strings, or only "false" when no borehole
                        // qualifies.
                        foreach (string expressionString in GetFormationTopsExpressionStrings(category, @operator, values))
                        {
                            yield return expressionString;
                        }
                    }
                    else if (@operator.Equals(Operator.IsInZoneRange))
                    {
                        // The zone-range case yields exactly one string built by the shared
                        // helper.
                        yield return GetExpressionStringForZoneRange(category, values);
                    }
                    else if (@operator.Equals(Operator.IsInRange))
                    {
                        // Only the operand is passed, and values[0] and values[1] are read as the
                        // two bounds.
                        yield return GetExpressionStringForInRangeNumber(category.Operand, values);
                    }
                    else
                    {
                        //For the rest of operators except contains data/isnull
                        double number;
                        // This parses with the current culture and reads only values[0]; if the
                        // text does not parse, number stays 0 and the comparison is built against
                        // 0.
                        double.TryParse(values[0].ToString(), out number);

                        string nullCheck = string.Format(CultureInfo.InvariantCulture, "{0} != null", category.Operand);

                        // The operator goes in through its string form between operand and number,
                        // with no spaces. Invariant formatting writes 1500.5 as 1500.5 whatever
                        // the machine culture.
                        string expressionUsingOperator = string.Format(CultureInfo.InvariantCulture, "({0}{1}{2})", category.Operand, @operator, number);

                        // The null check is the left side of the && so that rows with a null
                        // operand fail the filter.
                        yield return string.Format(CultureInfo.InvariantCulture, "({0}&&{1})", nullCheck, expressionUsingOperator);
                    }
                }
            }
        }

        /// <summary>
        /// Works out which boreholes pass a formation-top test and turns their ids into expression
        /// strings. The layout of values depends on the operator. Greater/less reads the top id at
        /// [1], its name at [2] and the alias mode at [3]. The range reads the first top's id and
        /// name at [2] and [4], the second's at [3] and [5], and the alias mode at [6].
        /// </summary>
        private IEnumerable<string> GetFormationTopsExpressionStrings(GARRALIN.Kingdom.WellQuery.Models.Category.Category category, Operator @operator, object[] values)
        {
            // Each tuple pairs a borehole id with its total depth, which may be null. Every
            // borehole is tested, so the whole list is materialised once and shared by the worker
            // threads.
            List<Tuple<int, double?>> boreholeIdsandTotalDepths = category.ItemsSource.GetAllBoreholeIdsAndTotalDepths().ToList();

            List<int> listOfBoreholeIds = new List<int>();

            if (@operator.Equals(Operator.IsGreaterThanOrEqualToFormationTop) || @operator.Equals(Operator.IsLessThanOrEqualToFormationTop))
            {
                // values[1] must be an int already, because it is cast directly rather than
                // parsed.
                listOfBoreholeIds = GetBoreholeIdsForFormationTopGreaterThanOrLessThan(category, @operator, (int)values[1], values[2].ToString(), values[3].ToString(), boreholeIdsandTotalDepths).ToList();
            }
            else if (values.Length >= 7)
            {
                // With fewer than seven values the range cannot be read, so the list stays empty
                // and the method yields "false".
                listOfBoreholeIds = GetBoreholeIdsForFormationTopRange(category, (int)values[2], values[4].ToString(), (int)values[3], values[5].ToString(), values[6].ToString(), boreholeIdsandTotalDepths).ToList();
            }

            // "false" alone is yielded when no borehole matches.
            if (!listOfBoreholeIds.Any())
            {
                yield return "false";
                // Ending here keeps "false" as the only string yielded for this filter.
                yield break;
            }

            // The filter reduces to matching b.Id against the collected ids; how the ids are
            // spread over the yielded strings is up to ExpressionHelper.BuildExpressionByIds.
            foreach (var expressionString in ExpressionHelper.BuildExpressionByIds("b.Id", listOfBoreholeIds))
            {
                yield return expressionString;
            }
        }
        private string GetExpressionStringForZoneRange(GARRALIN.Kingdom.WellQuery.Models.Category.Category category, params object[] values)
        {
            // The operand is passed to the helper as both of its operand arguments, and values are
            // handed on unchanged.
            return ExpressionHelper.GetExpressionStringForZoneRange(category, category.Operand, category.Operand, values);
        }
        private string GetExpressionStringForInRangeNumber(string operand, params object[] values)
        {
            if (!values.Any())
            {
                return "true";
            }

            double minValue;
            // Both bounds are parsed with the current culture, and a bound that fails to parse
            // becomes 0.
            double.TryParse(values[0].ToString(), out minValue);

            double maxValue;
            double.TryParse(values[1].ToString(), out maxValue);

            string rangeExpression;

            // The bounds are put in order so reversed input still works. For example, 500 and 100
            // take the else branch and give (X>=100&&X<=500). Equal bounds also take the else
            // branch, which yields the same single-value range.
            if (minValue < maxValue)
            {
                rangeExpression = string.Format(CultureInfo.InvariantCulture, "({0}>={1}&&{0}<={2})", operand, minValue, maxValue);
            }
            else
            {
                rangeExpression = string.Format(CultureInfo.InvariantCulture, "({0}>={1}&&{0}<={2})", operand, maxValue, minValue);
            }
            string nullCheck = string.Format(CultureInfo.InvariantCulture, "{0} != null", operand);
            // The result has the shape (X != null&&(X>=lo&&X<=hi)), and both ends are inclusive.
            return string.Format(CultureInfo.InvariantCulture, "({0}&&{1})", nullCheck, rangeExpression);
        }

        /// <summary>
        /// Get borehole ids whose total depth is greater or less than or equal to the shallowest depth of the formation top
        /// </summary>
        /// <param name="category"></param>
        /// <param name="operator"></param>
        /// <param name="ftopId"></param>
        /// <param name="ftopName"></param>
        /// <param name="aliasMode"></param>
        /// <param name="boreholeIdsandTotalDepths"></param>
        /// <returns></returns>
        private static IEnumerable<int> GetBoreholeIdsForFormationTopGreaterThanOrLessThan(GARRALIN.Kingdom.WellQuery.Models.Category.Category category, Operator @operator, int ftopId, string ftopName, string aliasMode, List<Tuple<int, double?>> boreholeIdsandTotalDepths)
        {
            // The name ids come back in the order given for the alias mode. That order matters
            // below, because the first id a borehole has a top for is the one used.
            var ids = ExpressionHelper.GetFormationTopNameIdsBasedOnAliasMode(ftopId, ftopName, category, aliasMode).ToList();

            // The fetched tops are grouped by borehole id. A borehole with none of the names has
            // no entry, which is why the Contains checks come first.
            ILookup<int, FormationTop> formationTopsLookup = category.ItemsSource.BoreholesWithFormationTopsByIds(ids);

            var boreholeIdList = new ConcurrentBag<int>();

            // Each borehole is tested on its own. The lookup and the id list are only read inside
            // the loop, and matches go into the thread-safe bag.
            Parallel.ForEach(boreholeIdsandTotalDepths,
               (borehole) =>
                {
                    // -1 marks that the borehole has no top for any candidate name.
                    int firstValidTopNameId = -1;

                    var boreholeId = borehole.Item1;
                    var boreholeTotalDepth = borehole.Item2;

                    // Example: with ids [7, 3] and a borehole that has tops named 3 and 7, the
                    // loop picks 7 because it comes first in ids, even if top 3 is shallower.
                    foreach (var nameId in ids)
                    {
                        if ((formationTopsLookup.Contains(boreholeId) && formationTopsLookup[boreholeId].Any(x => x.NameId == nameId)))
                        {
                            firstValidTopNameId = nameId;

                            break;
                        }
                    }

                    if (firstValidTopNameId != -1
                        && formationTopsLookup.Contains(boreholeId))
                    {
                        var formationTops = formationTopsLookup[boreholeId].Where(x => x.NameId == firstValidTopNameId).ToList();

                        if (formationTops.Any())
                        {
                            // Tops without a depth are dropped. A borehole whose chosen tops all
                            // lack depth is skipped rather than falling back to the next name.
                            var formationTopsWithDepths = formationTops.Where(x => x.Depth.HasValue).ToList();

                            if (formationTopsWithDepths.Any())
                            {
                                var listOfDepths = formationTopsWithDepths.Select(x => x.Depth.Value).ToList();

                                if (listOfDepths.Any())
                                {
                                    // Several tops may share the chosen name, and the shallowest
                                    // of their depths becomes the reference.
                                    var min = listOfDepths.Min();

                                    // A borehole with no total depth never matches either
                                    // operator. Example: a total depth of 2400 against a reference
                                    // of 2100 passes >= but not <=, while a total depth equal to
                                    // the reference passes both.
                                    if (@operator.Equals(Operator.IsGreaterThanOrEqualToFormationTop)
                                        && boreholeTotalDepth.HasValue
                                        && boreholeTotalDepth.Value >= min)
                                    {
                                        boreholeIdList.Add(boreholeId);
                                    }
                                    if (@operator.Equals(Operator.IsLessThanOrEqualToFormationTop)
                                        && boreholeTotalDepth.HasValue
                                        && boreholeTotalDepth.Value <= min)
                                    {
                                        boreholeIdList.Add(boreholeId);
                                    }
                                }
                            }
                        }
                    }
                });

            // Distinct removes repeats if the input list held the same borehole id more than once.
            return boreholeIdList.Distinct().ToList();
        }

        /// <summary>
        /// Get borehole ids whose total depth lies between the depths of two formation tops
        /// </summary>
        /// <param name="category"></param>
        /// <param name="ftopId1"></param>
        /// <param name="ftopName1"></param>
        /// <param name="ftopId2"></param>
        /// <param name="ftopName2"></param>
        /// <param name="aliasMode"></param>
        /// <param name="boreholeIdsandTotalDepths"></param>
        /// <returns></returns>
        public static IEnumerable<int> GetBoreholeIdsForFormationTopRange(GARRALIN.Kingdom.WellQuery.Models.Category.Category category, int ftopId1, string ftopName1, int ftopId2, string ftopName2, string aliasMode, List<Tuple<int, double?>> boreholeIdsandTotalDepths)
        {
            // Each end of the range gets its own ordered list of name ids. The union is used only
            // to fetch all the needed tops in one call.
            var ids1 = ExpressionHelper.GetFormationTopNameIdsBasedOnAliasMode(ftopId1, ftopName1, category, aliasMode).ToList();
            var ids2 = ExpressionHelper.GetFormationTopNameIdsBasedOnAliasMode(ftopId2, ftopName2, category, aliasMode).ToList();

            var ids = ids1.Union(ids2);

            ILookup<int, FormationTop> formationTopsLookup = category.ItemsSource.BoreholesWithFormationTopsByIds(ids);

            var boreholeIdList = new ConcurrentBag<int>();

            Parallel.ForEach(boreholeIdsandTotalDepths,
               (borehole) =>
                {
                    var boreholeId = borehole.Item1;
                    var boreholeTotalDepth = borehole.Item2;

                    int firstValidTopNameId_List1 = -1;
                    int firstValidTopNameId_List2 = -1;

                    // The first matching name id is chosen separately for each end of the range,
                    // and a borehole is kept only if it has a top for both.
                    foreach (var nameId1 in ids1)
                    {
                        if ((formationTopsLookup.Contains(boreholeId) && formationTopsLookup[boreholeId].Any(x => x.NameId == nameId1)))
                        {
                            firstValidTopNameId_List1 = nameId1;

                            break;
                        }
                    }

                    foreach (var nameId2 in ids2)
                    {
                        if ((formationTopsLookup.Contains(boreholeId) && formationTopsLookup[boreholeId].Any(x => x.NameId == nameId2)))
                        {
                            firstValidTopNameId_List2 = nameId2;

                            break;
                        }
                    }

                    if (firstValidTopNameId_List1 != -1
                        && firstValidTopNameId_List2 != -1
                        && formationTopsLookup.Contains(boreholeId))
                    {
                        var formationTops_List1 = formationTopsLookup[boreholeId].Where(x => x.NameId == firstValidTopNameId_List1).ToList();
                        var formationTops_List2 = formationTopsLookup[boreholeId].Where(x => x.NameId == firstValidTopNameId_List2).ToList();

                        // depth1 and depth2 stay at -1 when the chosen tops carry no depth values.
                        double depth1 = -1;
                        var formationTopsWithDepths_List1 = formationTops_List1.Where(x => x.Depth.HasValue).ToList();

                        if (formationTopsWithDepths_List1.Any())
                        {
                            depth1 = formationTopsWithDepths_List1.Select(x => x.Depth.Value).Min();
                        }

                        double depth2 = -1;
                        var formationTopsWithDepths_List2 = formationTops_List2.Where(x => x.Depth.HasValue).ToList();

                        if (formationTopsWithDepths_List2.Any())
                        {
                            depth2 = formationTopsWithDepths_List2.Select(x => x.Depth.Value).Min();
                        }

                        // The order of the two tops does not matter. Example: top depths of 1800
                        // and 1200 give the range 1200..1800, and a total depth of 1500 matches,
                        // with both ends inclusive. If one depth stayed -1, the range runs from -1
                        // up to the other depth.
                        double minimumPrimaryDepth = Math.Min(depth1, depth2);
                        double maximumPrimaryDepth = Math.Max(depth1, depth2);

                        if (boreholeTotalDepth.HasValue
                        && boreholeTotalDepth.Value <= maximumPrimaryDepth
                        && boreholeTotalDepth.Value >= minimumPrimaryDepth)
                        {
                            boreholeIdList.Add(boreholeId);
                        }
                    }
                });

            return boreholeIdList.Distinct().ToList();
        }

        public IEnumerable<string> BuildExpressionStringForAll(GARRALIN.Kingdom.WellQuery.Models.Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            // Every value set goes to the shared helper, and the operator is not used.
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(GARRALIN.Kingdom.WellQuery.Models.Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new NotImplementedException();
        }
    }
}
