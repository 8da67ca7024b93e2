/*
 * Unlike builders that only produce text, this one reads the project database. It loads every
 * deviation survey together with its borehole's bottom depth and compares the survey's last MD
 * entry to that depth. The ids of qualifying boreholes become "b.Id" filters through
 * ExpressionHelper.BuildExpressionByIds. values[0] selects the comparison: 0 shallower, 1 deeper,
 * 2 equal or either side. One value compares directly, three values compare against a tolerance
 * band, and any other count qualifies no borehole.
 */
using GARRALIN.Kingdom.WellQuery.Models.Category;
using Callemex;
using Callemex.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class DeviationSurveyTdExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {

        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            var results = new List<string>();
            // No values means no criterion, so an empty list is returned and no query is run.
            if (values == null || !values.Any())
            {
                return results;
            }

            // The cast requires values[0] to be a boxed int; any other type throws here.
            var index = (int)values[0];
            using (var kingdom = category.ItemsSource.GetProject().GetKingdom())
            {
                // The projection pairs each survey with its borehole's bottom depth, and the
                // predicate keeps surveys whose Id is not -1.
                var ds = kingdom.Get(new DeviationSurvey(),
                    d => new
                    {
                        ds = d,
                        BottomDepth = d.Borehole.BottomDepth
                    },
                    d => d.Id != -1, false);

                // A set, so a borehole with several qualifying surveys contributes its id once.
                var qualifiedBoreholeId = new HashSet<int>();
                // ToList reads all rows while the connection opened by the using block is still
                // open.
                foreach (var obj in ds.ToList())
                {
                    var boreholeId = obj.ds.BoreholeId;

                    // Surveys without a bottom depth or without any MD values are skipped and can
                    // never qualify.
                    if (obj.BottomDepth != null &&
                        obj.ds.MD != null && obj.ds.MD.Any())
                    {
                        var bottomDepth = (double)obj.BottomDepth;
                        var md = obj.ds.MD.Last();

                        // An index outside 0 to 2 matches no case, so nothing is added.
                        if (values.Length == 1)
                        {
                            switch (index)
                            {
                                case 0:
                                    if (md < bottomDepth)
                                    {
                                        qualifiedBoreholeId.Add(boreholeId);
                                    }
                                    break;
                                case 1:
                                    if (md > bottomDepth)
                                    {
                                        qualifiedBoreholeId.Add(boreholeId);
                                    }
                                    break;
                                case 2:
                                    // Equality uses a 1e-10 tolerance rather than exact
                                    // comparison.
                                    if (Callemex.Converter.IsDoubleEqual(md, bottomDepth, 1e-10f))
                                    {
                                        qualifiedBoreholeId.Add(boreholeId);
                                    }
                                    break;
                            }
                        }
                        else if (values.Length == 3)
                        {
                            // The bounds may come in either order and are sorted here.
                            // double.Parse throws on text that is not a number. For example,
                            // values {0, 10, 5} with bottom depth 1000 give lower 5 and upper 10.
                            // Case 0 then accepts an MD from 990 to 995, case 1 from 1005 to 1010,
                            // and case 2 either band.
                            var lowerBound = Math.Min(double.Parse(values[1].ToString()), double.Parse(values[2].ToString()));
                            var upperBound = Math.Max(double.Parse(values[1].ToString()), double.Parse(values[2].ToString()));
                            switch (index)
                            {
                                case 0:
                                    if (md <= bottomDepth - lowerBound && md >= bottomDepth - upperBound)
                                    {
                                        qualifiedBoreholeId.Add(boreholeId);
                                    }
                                    break;
                                case 1:
                                    if (md >= bottomDepth + lowerBound && md <= bottomDepth + upperBound)
                                    {
                                        qualifiedBoreholeId.Add(boreholeId);
                                    }
                                    break;
                                case 2:
                                    if ((md <= bottomDepth - lowerBound && md >= bottomDepth - upperBound) ||
                                        (md >= bottomDepth + lowerBound && md <= bottomDepth + upperBound))
                                    {
                                        qualifiedBoreholeId.Add(boreholeId);
                                    }
                                    break;

                            }
                        }
                    }
                }

                // The collected ids become "b.Id" filter expressions.
                results.AddRange(ExpressionHelper.BuildExpressionByIds("b.Id", qualifiedBoreholeId));
                return results;
            }
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            throw new NotImplementedException();
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new NotImplementedException();
        }
    }
}
