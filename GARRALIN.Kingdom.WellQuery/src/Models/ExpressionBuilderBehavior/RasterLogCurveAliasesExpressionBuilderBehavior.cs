/*
 * Resolves a selected raster log alias, together with the child aliases it groups, to the
 * boreholes that hold a matching raster file. It returns a filter string that lists those borehole
 * ids. BuildExpressionString reads the selection from values, and GetChildAliases expands it
 * through category.ItemsSource into name id, source id and scale triples.
 * GetBoreholeIdsThatMatchCriteria loads tracks, sections and files for all those keys once, then
 * matches each triple in parallel. The lookup runs while the string is built, so the string holds
 * fixed ids rather than a join.
 */
using GARRALIN.Kingdom.WellQuery.Models.Category;
using GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class RasterLogCurveAliasesExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            // values is read by position: 0 name id, 1 source id, 2 scale, 3 selected name text, 4
            // selected source text, so at least five entries are required. The casts unbox, so
            // each non-null entry must be a boxed int or double of exactly that type.
            int? nameId = values[0] != null ? (int?)values[0] : null;
            int? sourceId = values[1] != null ? (int?)values[1] : null;
            double? scale = values[2] != null ? (double?)values[2] : null;

            List<Tuple<int, int?, double?>> listOfAliases = new List<Tuple<int, int?, double?>>();
            // The selected alias comes first, with -1 as its name id when none was given, and its
            // children follow.
            listOfAliases.Add(new Tuple<int, int?, double?>(nameId.HasValue ? nameId.Value : -1, sourceId, scale));
            listOfAliases.AddRange(GetChildAliases(category,
                                                    values[3] == null ? null : values[3].ToString(),
                                                    values[4] == null ? null : values[4].ToString(),
                                                    (double?)values[2]));
            // Key lists that narrow the bulk loads. Each selected value is added directly and
            // again through the distinct tuple values, so it appears twice in its list.
            List<int> allNameIds = new List<int>();
            allNameIds.Add(nameId.HasValue ? nameId.Value : -1);
            allNameIds.AddRange(listOfAliases.Select(x => x.Item1).Distinct());
            List<int?> allSourceIds = new List<int?>();
            allSourceIds.Add(sourceId);
            allSourceIds.AddRange(listOfAliases.Select(x => x.Item2).Distinct());
            List<double?> allScales = new List<double?>();
            allScales.Add(scale);
            allScales.AddRange(listOfAliases.Select(x => x.Item3).Distinct());

            List<int> boreholeIds = GetBoreholeIdsThatMatchCriteria(category, listOfAliases, allNameIds, allSourceIds, allScales).ToList();

            // With no matching borehole nothing can pass, so the filter is the literal false.
            if (!boreholeIds.Any())
            {
                yield return "false";
            }
            else
            {
                // Ids are written inline as a list literal, and the trailing comma is legal in a
                // C# collection initializer. For ids 7 and 9 the result is "new
                // List<int>(){7,9,}.Contains(b.Id)".
                StringBuilder builder = new StringBuilder();
                builder.Append("new List<int>(){");
                foreach (int id in boreholeIds)
                {
                    builder.Append(string.Format("{0},", id));
                }
                builder.Append("}.Contains(b.Id)");
                yield return builder.ToString();
            }
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            // Multiple value sets are delegated to
            // ExpressionHelper.SimpleIterateExpressionStringForAll, which is not given the
            // operator.
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Finds the parent alias matching the selection and maps each of its children to a name
        /// id, source id and scale triple. Names are resolved against ItemsSource.RasterLogNames
        /// and sources against RasterLogSources.
        /// </summary>
        private List<Tuple<int, int?, double?>> GetChildAliases(Category.Category category, string selectedName, string selectedSource, double? scale)
        {
            List<RasterLogAlias> aliases = category.ItemsSource.RasterLogAliases.ToList();
            IEnumerable<NameAndAuthor> names = category.ItemsSource.RasterLogNames.ToList();
            IEnumerable<NameAndAuthor> sources = category.ItemsSource.RasterLogSources.ToList();
            // The parent must match on name case-insensitively, on source with exact string
            // equality (two nulls count as equal), and on scale. A blank name matches nothing, so
            // the result is an empty list.
            RasterLogAlias chosenAlias = aliases.FirstOrDefault(x => !string.IsNullOrWhiteSpace(selectedName)
                                                                    && selectedName.Equals(x.GroupName, StringComparison.OrdinalIgnoreCase)
                                                                    && x.Source == selectedSource
                                                                    && x.Scale.Equals(scale));
            List<Tuple<int, int?, double?>> result = new List<Tuple<int, int?, double?>>();
            if (chosenAlias != null)
            {
                foreach (RasterLogAlias alias in chosenAlias.ChildAliases)
                {
                    // Child names are looked up with case-sensitive equality. A missing name, or
                    // one with no Id, gives -1.
                    NameAndAuthor workingName = names.FirstOrDefault(x => x.Name.Equals(alias.GroupName));
                    int workingNameId = -1;
                    if (workingName != null)
                    {
                        if (workingName.Id.HasValue)
                            workingNameId = workingName.Id.Value;
                    }

                    // The source id stays null when no source was selected. Otherwise a child
                    // source that is not found, or has no Id, becomes -1.
                    int? workingSourceId = null;
                    if (!string.IsNullOrWhiteSpace(selectedSource))
                    {
                        NameAndAuthor workingSource = sources.FirstOrDefault(x => x.Name.Equals(alias.Source));
                        if (workingSource != null && workingSource.Id.HasValue)
                            workingSourceId = workingSource.Id.Value;
                        else
                            workingSourceId = -1;
                    }

                    result.Add(new Tuple<int, int?, double?>(workingNameId, workingSourceId, alias.Scale));
                }
            }

            return result;
        }

        /// <summary>
        /// Each alias walks from tracks to sections to files. Tracks with its name id give section
        /// ids, sections with its scale among those give file ids, and files with its source id
        /// among those give borehole ids.
        /// </summary>
        private IEnumerable<int> GetBoreholeIdsThatMatchCriteria(Category.Category category, List<Tuple<int, int?, double?>> listOfAliases, List<int> allNameIds, List<int?> allSourceIds, List<double?> allScales)
        {
            // A ConcurrentBag is used because the Parallel.ForEach bodies add ids from several
            // threads at once, which a plain List does not tolerate.
            ConcurrentBag<int> allBoreholeIds = new ConcurrentBag<int>();

            // Loaded once for the union of keys across all aliases, then filtered per alias inside
            // the loop.
            IEnumerable<RasterLogTrack> rasterTracks = category.ItemsSource.RasterLogTracksByNameIds(allNameIds);
            IEnumerable<RasterLogSection> rasterSections = category.ItemsSource.RasterLogSectionsByScales(allScales);
            IEnumerable<RasterLogFile> rasterFiles = category.ItemsSource.RasterLogFilesBySourceIds(allSourceIds);

            Parallel.ForEach(listOfAliases, (alias) =>
            {
                List<RasterLogTrack> validTracks = rasterTracks.Where(x => x.RasterLogNameId == alias.Item1)
                                                                .ToList();
                if (validTracks.Any())
                {
                    List<int> validTracksSectionIds = validTracks.Select(x => x.RasterLogSectionId).ToList();
                    List<RasterLogSection> validSections = rasterSections.Where(x => x.VerticalScale == alias.Item3
                                                                                    && validTracksSectionIds.Contains(x.Id))
                                                                            .ToList();
                    if (validSections.Any())
                    {
                        List<int> validSectionsFileIds = validSections.Select(x => x.RasterLogFileId).ToList();
                        List<RasterLogFile> validFiles = rasterFiles.Where(x => x.SourceId == alias.Item2
                                                                                    && validSectionsFileIds.Contains(x.Id))
                                                                        .ToList();
                        if (validFiles.Any())
                        {
                            foreach(int boreholeId in validFiles.Select(x => x.BoreholeId).ToList())
                            {
                                allBoreholeIds.Add(boreholeId);
                            }
                        }
                    }
                }
            });
            // A borehole reached through several aliases or files is added more than once, so
            // Distinct removes the repeats. The order comes from the bag and is not fixed.
            return allBoreholeIds.Distinct();
        }
    }
}
