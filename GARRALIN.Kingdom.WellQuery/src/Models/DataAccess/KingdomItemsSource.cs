/*
 * Serves the well-query screens with pick lists, lookups and depth ranges read from a Kingdom
 * project through the Callemex entity API. Nearly every member opens its own handle with
 * Project.GetKingdom() inside a using block. It filters through k.Get with a projection and a
 * predicate, and copies the result into memory before the handle is disposed. Author ids are
 * turned into names through a list of authors cached once in the constructor. Visibility rules
 * come from GetVisibleAuthorIds, Project.CurrentAuthor and Project.PublicAuthorId.
 * GetNameIdAuthors maps a widget category name to one of these sources, and the depth-lookup
 * methods group rows by borehole id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Callemex;
using Callemex.Entities;
using Callemex.Geometry;
using Callemex.Survey3D;
using Callemex.PreferredTDList;

namespace GARRALIN.Kingdom.WellQuery.Models.DataAccess
{
    using GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities;

    /// <summary>
    /// Keeps no open connection between calls: each property or method acquires and releases its
    /// own Kingdom handle. This means calls can be made in any order after construction, but each
    /// one costs a fresh project access.
    /// </summary>
    public class KingdomItemsSource : IItemsSource
    {
        /// <summary>
        /// The project every query goes through; it supplies the Kingdom handles, the current
        /// author, the public author id and the strat-column and author-priority data.
        /// </summary>
        private IProject Project { get; set; }
        /// <summary>
        /// Author ids and names captured once in the constructor; every id-to-name mapping and
        /// GetAuthorIdByName read this snapshot, so authors added to the project later are not seen
        /// until a new instance is built.
        /// </summary>
        private readonly IEnumerable<NameIdItem> _authorList;
        /// <summary>
        /// Source of the time-depth mode and preferred time-depth pairs; it is only read, never
        /// queried through the Kingdom handle.
        /// </summary>
        private IPreferredTDListFile PreferredTDListFile { get; set; }

        /// <summary>
        /// Constructor for the Items Source
        /// </summary>
        /// <param name="project"></param>
        /// <param name="preferredTdListFile"></param>
        public KingdomItemsSource(IProject project, IPreferredTDListFile preferredTdListFile)
        {
            Project = project;
            PreferredTDListFile = preferredTdListFile;
            // The author list is copied with ToList while the handle is still open, because the
            // handle is disposed at the end of this block.
            using (var k = Project.GetKingdom())
            {
                _authorList = k.GetAuthorList().ToList();
            }
        }

        #region Items

        /// <summary>
        /// Returns a list of formation top names and authors
        /// </summary>
        /// <returns></returns>
        public IEnumerable<NameAndAuthor> FormationTopNamesWithAuthors
        {
            // Works in two passes. The database query keeps named tops owned by a visible author.
            // Then, in memory, each row's author id is replaced by a four-argument NameAndAuthor
            // that also carries the author name from the cached list. Each author id must exist in
            // that list, or First throws.
            get
            {
                using (var k = Project.GetKingdom())
                {
                    // Computed once into a list so the predicate below tests membership against a
                    // fixed set; GetVisibleAuthorIds opens its own second Kingdom handle.
                    var visibleAuthors = GetVisibleAuthorIds().ToList();
                    return k.Get(new FormationTopName(), z => new NameAndAuthor(z.Name, z.Id, z.OwningAuthorId), z => !string.IsNullOrEmpty(z.Name) && visibleAuthors.Contains(z.OwningAuthorId))
                            .Select(z => new NameAndAuthor(z.Name, z.Id, _authorList.First(x => x.Id == z.AuthorId).Name, z.AuthorId)).ToList();
                }
            }
        }

        /// <summary>
        /// Returns a list of Formation Top Sources
        /// </summary>
        public IEnumerable<NameAndAuthor> FormationTopSources
        {
            get
            {
                using (var k = Project.GetKingdom())
                {
                    var visibleAuthors = GetVisibleAuthorIds().ToList();
                    // Keeps picks owned by a visible author that have a source with a non-empty
                    // name, and lists each source's name and id. No Distinct is applied, so a
                    // source used by several picks can appear once per pick.
                    return GetNameIdFromKingdomProject<FormationTopPick>(d => visibleAuthors.Contains(d.OwningAuthorId) && d.SourceId != null && !string.IsNullOrEmpty(d.Source.Name),
                                                                         d => new NameAndAuthor { Name = d.Source.Name, Id = d.SourceId });
                }
            }
        }

        /// <summary>
        /// Returns a list of Fault Cuts with AuthorIds
        /// </summary>
        /// <returns></returns>
        public IEnumerable<NameAndAuthor> FaultCutsWithAuthors
        {
            get
            {
                using (var k = Project.GetKingdom())
                {
                    var visibleAuthors = GetVisibleAuthorIds().ToList();
                    // Same two-pass shape as FormationTopNamesWithAuthors, applied to fault cut
                    // names: filter by visible owner and non-empty name, then attach the author
                    // name from the cached list.
                    return
                        k.Get(new FaultCutName(), z => new NameAndAuthor(z.Name, z.Id, z.OwningAuthorId), z => !string.IsNullOrEmpty(z.Name) && visibleAuthors.Contains(z.OwningAuthorId))
                             .Select(z => new NameAndAuthor(z.Name, z.Id, _authorList.First(x => x.Id == z.AuthorId).Name, z.AuthorId)).ToList();
                }
            }
        }

        /// <summary>
        /// Returns a list of Pick Interval Names with Author Ids
        /// </summary>
        public IEnumerable<NameAndAuthor> PickIntervalNamesWithAuthors
        {
            get
            {
                using (var k = Project.GetKingdom())
                {
                    var visibleAuthors = GetVisibleAuthorIds().ToList();
                    // Unlike the formation-top and fault-cut lists, names owned by the public
                    // author are also accepted here, even if GetVisibleAuthorIds does not return
                    // the public id.
                    return k.Get(new PickedIntervalName(), z => new NameAndAuthor(z.Name, z.Id, z.OwningAuthorId),
                        z => !string.IsNullOrEmpty(z.Name) && (visibleAuthors.Contains(z.OwningAuthorId) || z.OwningAuthorId == Project.PublicAuthorId))
                        .Select(z => new NameAndAuthor(z.Name, z.Id, _authorList.First(x => x.Id == z.AuthorId).Name, z.AuthorId)).ToList();
                }
            }
        }

        /// <summary>
        /// Returns a list of pick interval names
        /// </summary>
        public IEnumerable<NameAndAuthor> PickIntervalNames
        {
            // Limited to names owned by the current author only; public and other visible authors
            // are left out, and Project.CurrentAuthor must not be null.
            get { return GetNameIdFromKingdomProject<PickedIntervalName>(d => !string.IsNullOrEmpty(d.Name) && d.OwningAuthorId == Project.CurrentAuthor.Id, d => new NameAndAuthor { Name = d.Name, Id = d.Id }); }
        }

        /// <summary>
        /// Returns a list of Deviation Surveys
        /// </summary>
        public IEnumerable<NameAndAuthor> DeviationSurveyNames
        {
            // Every deviation survey with a non-empty name, with no author filter.
            get { return GetNameIdFromKingdomProject<DeviationSurvey>(d => !string.IsNullOrEmpty(d.Name), d => new NameAndAuthor { Name = d.Name, Id = d.Id }); }
        }

        /// <summary>
        /// Returns a list of Formation Names
        /// </summary>
        public IEnumerable<NameAndAuthor> FormationNames
        {
            get { return GetNameIdFromKingdomProject<FormationName>(f => !string.IsNullOrEmpty(f.Name), f => new NameAndAuthor { Name = f.Name, Id = f.Id }); }
        }

        /// <summary>
        /// Built from the DeviationSurveyType enum names in the fixed order Actual, Planned,
        /// Proposed, None; it is an iterator, so each enumeration creates new objects and touches
        /// no database.
        /// </summary>
        public IEnumerable<NameAndAuthor> DeviationSurveyTypes
        {
            get
            {
                yield return new NameAndAuthor(DeviationSurveyType.Actual.ToString());
                yield return new NameAndAuthor(DeviationSurveyType.Planned.ToString());
                yield return new NameAndAuthor(DeviationSurveyType.Proposed.ToString());
                yield return new NameAndAuthor(DeviationSurveyType.None.ToString());
            }
        }

        public IEnumerable<NameAndAuthor> CompletionTypes
        {
            get
            {
                // Completion types are SharedName rows whose namespace name equals
                // "CompletionType" exactly (ordinal, case-sensitive).
                return GetNameIdFromKingdomProject<SharedName>(f => !string.IsNullOrEmpty(f.Namespace.Name) && f.Namespace.Name.Equals("CompletionType"),
                                                               f => new NameAndAuthor { Name = f.Name, Id = f.Id });
            }
        }

        public IEnumerable<NameAndAuthor> CompletionPerfTypes
        {
            get
            {
                // Same SharedName lookup as CompletionTypes, but for the "PerfType" namespace.
                return GetNameIdFromKingdomProject<SharedName>(f => !string.IsNullOrEmpty(f.Namespace.Name) && f.Namespace.Name.Equals("PerfType"),
                                                               f => new NameAndAuthor { Name = f.Name, Id = f.Id });
            }
        }

        /// <summary>
        /// Fixed list with no database access; the order given here is the order callers receive.
        /// </summary>
        public IEnumerable<NameAndAuthor> FormationTestTypes
        {
            get
            {
                yield return new NameAndAuthor("Bottom Hole Pressure");
                yield return new NameAndAuthor("Formation");
                yield return new NameAndAuthor("Surface Pressure");
            }
        }

        /// <summary>
        /// Returns a list of Formation Top Qualities
        /// </summary>
        public IEnumerable<NameAndAuthor> FormationTopQualities
        {
            // The "PickQuality" match here is case-sensitive, while GetFormationTopQualityIdByName
            // compares the namespace ignoring case.
            get { return GetNameIdFromKingdomProject<SharedName>(f => !string.IsNullOrEmpty(f.Namespace.Name) && f.Namespace.Name.Equals("PickQuality"), f => new NameAndAuthor { Name = f.Name, Id = f.Id }); }
        }

        /// <summary>
        /// Returns a list of Deviation Survey Reference Types
        /// </summary>
        public IEnumerable<NameAndAuthor> DeviationSurveyNorthReferenceTypes
        {
            get
            {
                // Fixed list with no database access, in the order grid, magnetic, true.
                yield return new NameAndAuthor("Grid North");
                yield return new NameAndAuthor("Magnetic North");
                yield return new NameAndAuthor("True North");
            }
        }

        /// <summary>
        /// Shared helper for simple name/id lists. The predicate and projection are expression
        /// trees so k.Get can apply them as part of its query. TType must be a Callemex entity with
        /// a parameterless constructor, because an empty instance is passed to select the entity
        /// kind. ToList forces the rows to be read before the handle closes on return.
        /// </summary>
        private IEnumerable<NameAndAuthor> GetNameIdFromKingdomProject<TType>(System.Linq.Expressions.Expression<Func<TType, bool>> predicate, System.Linq.Expressions.Expression<Func<TType, NameAndAuthor>> projection)
            where TType : CallemexEntity, new()
        {
            using (var k = Project.GetKingdom())
            {
                return k.Get(new TType(), projection, predicate).ToList();
            }
        }

        /// <summary>
        /// Returns a list of symbols
        /// </summary>
        public IEnumerable<Symbol> Symbols
        {
            get
            {
                using (var k = Project.GetKingdom())
                {
                    // The distinct: true option with the Name key keeps one symbol per name. Empty
                    // names are removed afterwards, in memory, and the list is copied before the
                    // handle closes.
                    var list = k.Get(new Callemex.Entities.Symbol(), x => new Symbol { Id = x.Id, Name = x.Name, Index = x.SymbolIndex, Color = x.Color }, x => true, x => x.Name, distinct: true);
                    list = list.Where(b => !string.IsNullOrEmpty(b.Name));
                    return list.ToList();
                }
            }
        }

        /// <summary>
        /// Returns a list of authors
        /// </summary>
        /// <returns></returns>
        public IEnumerable<NameAndAuthor> Authors
        {
            // Reads only the cached author list and hides the author named "Public" in any letter
            // case; for example, authors Public, Ann and Bob give two entries.
            get { return _authorList.Where(x => !x.Name.Equals("Public", StringComparison.OrdinalIgnoreCase)).Select(x => new NameAndAuthor { Name = x.Name, Id = x.Id }).ToList(); }
        }

        /// <summary>
        /// Returns a list of raster log names
        /// </summary>
        public IEnumerable<NameAndAuthor> RasterLogNames
        {
            get
            {
                // Sorted by name in memory after the helper has copied the rows.
                return GetNameIdFromKingdomProject<RasterLogName>(d => !string.IsNullOrEmpty(d.Name), d => new NameAndAuthor { Name = d.Name, Id = d.Id }).OrderBy(x => x.Name);
            }
        }

        /// <summary>
        /// Returns a list of raster log sources
        /// </summary>
        public IEnumerable<NameAndAuthor> RasterLogSources
        {
            get
            {
                // Lists the sources of raster log files. Distinct relies on NameAndAuthor equality
                // to collapse files that share a source, and the result is then sorted by name.
                return GetNameIdFromKingdomProject<Callemex.Entities.RasterLogFile>(d => d.SourceId != null && !string.IsNullOrEmpty(d.Source.Name),
                                                                  d => new NameAndAuthor { Name = d.Source.Name, Id = d.SourceId })
                                                                 .Distinct().OrderBy(x => x.Name);
            }
        }

        /// <summary>
        /// Returns a list of raster section CreateBy Usernames
        /// </summary>
        public IEnumerable<NameAndAuthor> RasterSectionCreateUsernames
        {
            get
            {
                // Uses the creating user's name and id from each raster log section; repeated
                // users are collapsed by Distinct and sorted by name.
                return GetNameIdFromKingdomProject<Callemex.Entities.RasterLogSection>(d => !string.IsNullOrEmpty(d.CreateBy),
                                                                     d => new NameAndAuthor { Name = d.CreateBy, Id = d.CreateById })
                                                                    .Distinct().OrderBy(x => x.Name);
            }
        }

        /// <summary>
        /// Returns a list of raster section Last Modified Usernames
        /// </summary>
        public IEnumerable<NameAndAuthor> RasterSectionLastModifyUsernames
        {
            get
            {
                // Same as RasterSectionCreateUsernames, but taken from the last-modifying user of
                // each section.
                return GetNameIdFromKingdomProject<Callemex.Entities.RasterLogSection>(d => !string.IsNullOrEmpty(d.LastModifyBy),
                                                                     d => new NameAndAuthor { Name = d.LastModifyBy, Id = d.LastModifyById })
                                                                    .Distinct().OrderBy(x => x.Name);
            }
        }

        /// <summary>
        /// Returns a list of the raster log alias information
        /// </summary>
        public IEnumerable<RasterLogAlias> RasterLogAliases
        {
            get
            {
                using (var k = Project.GetKingdom())
                {
                    // The Kingdom query projects each alias with its child name aliases and copies
                    // them with ToCollection, so the children can be filtered in place below.
                    var rasterCurveAliases = k.Get(new Callemex.Entities.RasterLogAlias(),
                        x => new
                        {
                            x.Id,
                            x.RasterLogAliasName,
                            x.Source,
                            x.SourceId,
                            x.Scale,
                            x.RasterLogNameAliases
                        },
                        x => true).ToCollection();

                    // This getter is an iterator running inside the using block. The Kingdom
                    // handle stays open until the caller finishes or disposes the enumeration, and
                    // every new enumeration runs the query again.
                    foreach (var rasterCurveAlias in rasterCurveAliases)
                    {
                        // Keeps only child aliases owned by the current author; the
                        // null-conditional operator means no exception is thrown when there is no
                        // current author.
                        rasterCurveAlias.RasterLogNameAliases.RemoveAll(x => x.OwningAuthorId != Project.CurrentAuthor?.Id);

                        // A parent alias whose children were all removed is skipped entirely, so
                        // the caller sees only aliases with at least one child of the current
                        // author.
                        if (rasterCurveAlias.RasterLogNameAliases.Any())
                        {
                            // Source name and scale may be null and are passed through as null;
                            // the ?? default(double?) leaves a null scale null.
                            RasterLogAlias ret = new RasterLogAlias(rasterCurveAlias.RasterLogAliasName, rasterCurveAlias.Source?.Name, rasterCurveAlias.Scale ?? default(double?));
                            foreach (var child in rasterCurveAlias.RasterLogNameAliases)
                            {
                                ret.ChildAliases.Add(new RasterLogAlias(child.Name, child.AliasSource?.Name, child.AliasScale ?? default(double?)));
                            }
                            yield return ret;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a list raster log files by source ids
        /// </summary>
        public IEnumerable<RasterLogFile> RasterLogFilesBySourceIds(IEnumerable<int?> sourceIds)
        {
            using (var k = Project.GetKingdom())
            {
                // Returns raster log files whose SourceId is one of the given ids; a null id in
                // the input can match files that have no source.
                return k.Get(new Callemex.Entities.RasterLogFile(), x => new RasterLogFile { Id = x.Id, SourceId = x.SourceId, BoreholeId = x.BoreholeId }, x => sourceIds.Contains(x.SourceId));
            }
        }

        /// <summary>
        /// Returns a list of raster log sections by verticle scales
        /// </summary>
        public IEnumerable<RasterLogSection> RasterLogSectionsByScales(IEnumerable<double?> scales)
        {
            using (var k = Project.GetKingdom())
            {
                // Matches sections by vertical scale against the given values, using the same
                // pattern as RasterLogFilesBySourceIds.
                return k.Get(new Callemex.Entities.RasterLogSection(), x => new RasterLogSection { Id = x.Id, VerticalScale = x.VerticalScale, RasterLogFileId = x.RasterLogFileId }, x => scales.Contains(x.VerticalScale));
            }
        }

        public IEnumerable<RasterLogTrack> RasterLogTracksByNameIds(IEnumerable<int> nameIds)
        {
            using (var k = Project.GetKingdom())
            {
                // Finds the tracks that use any of the given raster log name ids, keeping the
                // section id each track belongs to.
                return k.Get(new Callemex.Entities.RasterLogTrack(), x => new RasterLogTrack { Id = x.Id, RasterLogNameId = x.RasterLogNameId, RasterLogSectionId = x.RasterLogSectionId }, x => nameIds.Contains(x.RasterLogNameId));
            }
        }

        /// <summary>
        /// Returns a list of borehole ids and completion perforation depths
        /// </summary>
        /// <returns></returns>
        public ILookup<int, EntityWithBoreholeIdAndDepth> BoreholesWithCompletionPerfsLookup()
        {
            using (var k = Project.GetKingdom())
            {
                // Groups every completion perforation by the borehole of its completion header, so
                // callers can look up all perf depth ranges of a borehole by its id.
                return k.Get(new CompletionPerf(), x => new EntityWithBoreholeIdAndDepth { Id = x.Id, BoreholeId = x.CompletionHeader.BoreholeId, StartDepth = x.StartDepth, EndDepth = x.EndDepth }, x => true).ToLookup(x => x.BoreholeId, x => x);
            }
        }

        /// <summary>
        /// Returns a list of borehole ids and start/end depths of log data curve
        /// </summary>
        /// <returns></returns>
        public ILookup<int, EntityWithBoreholeIdAndDepth> BoreholesWithDigitalLogDataLookup(IEnumerable<int> logCurveNameIds)
        {
            // Copied once so the input is enumerated only once, both for the emptiness test and
            // for slicing.
            var logCurveNameIdList = logCurveNameIds.ToList();

            using (var k = Project.GetKingdom())
            {
                var combinedKingdomResultList = new List<EntityWithBoreholeIdAndDepth>();

                // An empty id list means no filter: every LogData row is read rather than none.
                if (logCurveNameIdList.Any())
                {
                    // Slice splits the ids into groups; each group is queried separately and the
                    // rows are added to one combined list.
                    var chunkedLogCurveNameIds = logCurveNameIdList.Slice().ToList();
                    foreach (var chunk in chunkedLogCurveNameIds)
                    {
                        combinedKingdomResultList.AddRange(
                            k.Get(new LogData(), x => new EntityWithBoreholeIdAndDepth
                            {
                                Id = x.Id,
                                BoreholeId = x.BoreholeId,
                                StartDepth = x.StartDepth,
                                EndDepth = x.StartDepth + ((x.DepthSampleRate.HasValue ? x.DepthSampleRate.Value : -1) * (x.ValuesCount - 1))
                            }, x => chunk.Contains(x.LogCurveNameId)).ToList());
                    }
                }
                else
                {
                    combinedKingdomResultList.AddRange(
                        k.Get(new LogData(), x => new EntityWithBoreholeIdAndDepth
                        {
                            Id = x.Id,
                            BoreholeId = x.BoreholeId,
                            StartDepth = x.StartDepth,
                            EndDepth = x.StartDepth + ((x.DepthSampleRate.HasValue ? x.DepthSampleRate.Value : -1) * (x.ValuesCount - 1))
                        }, x => true).ToList());
                }

                // Rows from all chunks are grouped by borehole id; a borehole with several curves
                // has several entries.
                return combinedKingdomResultList.ToLookup(x => x.BoreholeId, x => x);
            }
        }

        /// <summary>
        /// Returns a list of borehole ids and start/end depths of raster log data
        /// </summary>
        /// <returns></returns>
        public ILookup<int, EntityWithBoreholeIdAndDepth> BoreholesWithRasterLogDataLookup(IEnumerable<int> rasterCurveNameIds)
        {
            // The raster depth range is found by walking names to tracks, tracks to sections,
            // sections to files and files to boreholes. The range of each section is taken from
            // its smallest and largest depth calibration registration.
            var rasterCurveNameIdsList = rasterCurveNameIds.ToList();

            using (var k = Project.GetKingdom())
            {
                var sections = new List<RasterLogSection>();

                if (rasterCurveNameIdsList.Any())
                {
                    // Name ids are queried in slices to collect the section ids of every track
                    // that uses one of the names; a section shared by several tracks is listed
                    // once per track.
                    var chunkedCurveNameIdList = rasterCurveNameIdsList.Slice().ToList();
                    var sectionIdList = new List<int>();
                    foreach (var chunk in chunkedCurveNameIdList)
                    {
                        sectionIdList.AddRange(k.Get(new Callemex.Entities.RasterLogTrack(), x => x.RasterLogSectionId, x => chunk.Contains(x.RasterLogNameId)).ToList());
                    }

                    // The collected section ids are sliced again to load each section's file id
                    // and depth calibrations.
                    var chunkedSectionIdList = sectionIdList.Slice().ToList();
                    foreach (var chunk in chunkedSectionIdList)
                    {
                        sections.AddRange(
                            k.Get(new Callemex.Entities.RasterLogSection(), x => new RasterLogSection { RasterLogFileId = x.RasterLogFileId, DepthCalibrations = x.RasterLogDepthCalibrations }, x => chunk.Contains(x.Id)).ToList());
                    }
                }
                else
                {
                    // With no name ids given, every raster section in the project is loaded.
                    sections.AddRange(k.Get(new Callemex.Entities.RasterLogSection(), x => new RasterLogSection { RasterLogFileId = x.RasterLogFileId, DepthCalibrations = x.RasterLogDepthCalibrations }, x => true).ToList());
                }

                // Groups the calibration collections by raster file, one collection per section,
                // so a file with two sections has two entries under its key.
                var sectionsLookup = sections.ToLookup(x => x.RasterLogFileId, x => x.DepthCalibrations);

                //Get Chunked Raster File Ids
                var fileIdList = new List<EntityWithBoreholeIdAndDepth>();
                // Distinct file ids from the lookup keys are queried in slices to learn each
                // file's borehole.
                foreach (var chunk in sectionsLookup.Select(x => x.Key).ToList().Slice())
                {
                    fileIdList.AddRange(k.Get(new Callemex.Entities.RasterLogFile(), x => new EntityWithBoreholeIdAndDepth { Id = x.Id, BoreholeId = x.BoreholeId }, x => chunk.Contains(x.Id)));
                }

                // Indexed by file id so each section group can find its borehole without another
                // query.
                var fileIdDictionary = fileIdList.ToDictionary(x => x.Id, x => x);

                // Get Depth Calibrations for each raster
                var returnList = new List<EntityWithBoreholeIdAndDepth>();
                foreach (var sectionDictEntry in sectionsLookup)
                {
                    var rasterFileId = sectionDictEntry.Key;
                    foreach (var depthCalibrationCollection in sectionDictEntry.ToList())
                    {
                        // Sections with no calibration collection, or an empty one, add no row.
                        if (!depthCalibrationCollection.IsNull() && depthCalibrationCollection.Count > 0)
                        {
                            // Sorting by DepthRegistration makes the first and last items the
                            // shallowest and deepest registrations. For example, registrations
                            // 520, 100 and 300 give start 100 and end 520.
                            var sortedDepthCalibrations = depthCalibrationCollection.OrderBy(d => d.DepthRegistration).ToList();
                            if (sortedDepthCalibrations.Any())
                            {
                                double? firstDepthValue = sortedDepthCalibrations.First().DepthRegistration;
                                double? lastDepthValue = sortedDepthCalibrations.Last().DepthRegistration;
                                // Get Borehole Id for the raster using the RasterLogFile
                                if (fileIdDictionary.ContainsKey(rasterFileId))
                                {
                                    // Only the borehole and the depth range are set; Id is left at
                                    // its default.
                                    returnList.Add(new EntityWithBoreholeIdAndDepth { BoreholeId = fileIdDictionary[rasterFileId].BoreholeId, StartDepth = firstDepthValue, EndDepth = lastDepthValue });
                                }
                            }
                        }
                    }
                }

                return returnList.ToLookup(x => x.BoreholeId, x => x);
            }
        }

        /// <summary>
        /// Returns a list of borehole ids and start/end depths of picked intervals
        /// </summary>
        /// <returns></returns>
        public ILookup<int, EntityWithBoreholeIdAndDepth> BoreholesWithIntervalDataLookup()
        {
            using (var k = Project.GetKingdom())
            {
                // Every picked-interval record with its start and end depth, grouped by borehole
                // id.
                return k.Get(new IntervalRecord(), x => new EntityWithBoreholeIdAndDepth { Id = x.Id, BoreholeId = x.BoreholeId, StartDepth = x.StartDepth, EndDepth = x.EndDepth }, x => true)
                        .ToLookup(x => x.BoreholeId, x => x);
            }
        }

        /// <summary>
        /// Returns a list of all the boreholeIds within the ftopIds
        /// </summary>
        public ILookup<int, FormationTop> BoreholesWithFormationTopsByIds(IEnumerable<int> ftopIds)
        {
            // The formation top name ids are sliced, and each slice opens its own Kingdom handle
            // for its query.
            var chunkedIds = ftopIds.ToList().Slice().ToList();
            var result = new List<FormationTop>();

            foreach (var chunk in chunkedIds)
            {
                using (var k = Project.GetKingdom())
                {
                    // AuthorType.AllPicks is passed to the query; each row keeps the name id, the
                    // borehole and the pick depth.
                    result.AddRange(k.Get(new FormationTopPick(), x => new FormationTop { NameId = x.FormationTopNameId, BoreholeId = x.BoreholeId, Depth = x.Depth }, x => chunk.Contains(x.FormationTopNameId), AuthorType.AllPicks));
                }
            }

            // Grouped by borehole, so one borehole can list picks for several requested names.
            return result.ToLookup(x => x.BoreholeId, x => x);
        }

        /// <summary>
        /// Returns a list of all the Borehole Ids and Borehole Total Depths
        /// </summary>
        public IEnumerable<Tuple<int, double?>> GetAllBoreholeIdsAndTotalDepths()
        {
            using (var k = Project.GetKingdom())
            {
                // Pairs each borehole id with its bottom depth, which may be null; the list is
                // copied before the handle closes.
                return
                    k.Get(new Borehole(), x => new { x.Id, x.BottomDepth })
                     .Select(x => new Tuple<int, double?>(x.Id, x.BottomDepth)).ToList();
            }
        }

        /// <summary>
        /// Returns a list of digital log names
        /// </summary>
        public IEnumerable<NameAndAuthor> DigitalLogNames
        {
            get { return GetNameIdFromKingdomProject<LogCurveName>(d => !string.IsNullOrEmpty(d.Name), d => new NameAndAuthor { Name = d.Name, Id = d.Id }); }
        }

        /// <summary>
        /// Returns a List of log types (CV Stuff!)
        /// </summary>
        /// <returns></returns>
        public IEnumerable<NameAndAuthor> LogTypes
        {
            get { return GetNameIdFromKingdomProject<LogType>(d => !string.IsNullOrEmpty(d.Name), d => new NameAndAuthor { Name = d.Name, Id = d.Id }); }
        }

        /// <summary>
        /// Returns a list of digital log sources
        /// </summary>
        public IEnumerable<NameAndAuthor> DigitalLogSources
        {
            get
            {
                // One entry per distinct source used by digital log data; equal entries from many
                // curves collapse through Distinct.
                return GetNameIdFromKingdomProject<LogData>(d => d.SourceId != null && !string.IsNullOrEmpty(d.Source.Name),
                                                            d => new NameAndAuthor { Name = d.Source.Name, Id = d.SourceId }).Distinct();
            }
        }

        /// <summary>
        /// Returns a list of digital log units
        /// </summary>
        private IEnumerable<NameAndAuthor> DigitalLogUnits
        {
            get
            {
                // Same pattern as DigitalLogSources, applied to the measurement unit; it is
                // reached through the "Digital Log Curve Unit" case of GetNameIdAuthors.
                return GetNameIdFromKingdomProject<LogData>(d => d.UnitId != null && !string.IsNullOrEmpty(d.Unit.Name),
                                                            d => new NameAndAuthor { Name = d.Unit.Name, Id = d.UnitId }).Distinct();
            }
        }

        /// <summary>
        /// Returns a list of borehole notes
        /// </summary>
        public IEnumerable<BoreholeNoteName> BoreholeNotes
        {
            get
            {
                return GetBoreholeNotes();
            }
        }

        private IEnumerable<BoreholeNoteName> GetBoreholeNotes()
        {
            using (var k = Project.GetKingdom())
            {
                // The distinct: true option with the Name key keeps one note attribute per name,
                // skipping empty names.
                var boreholeNotes =
                    k.Get(new BoreholeNoteAttribute(), x => new BoreholeNoteName { Id = x.Id, Name = x.Name }, x => !string.IsNullOrEmpty(x.Name), x => x.Name, distinct: true);
                return boreholeNotes;
            }
        }

        /// <summary>
        /// Returns a list of synthetic names
        /// </summary>
        public IEnumerable<NameAndAuthor> SyntheticNames
        {
            get { return GetNameIdFromKingdomProject<Synthetic>(d => !string.IsNullOrEmpty(d.Name), d => new NameAndAuthor { Name = d.Name, Id = d.Id }); }
        }

        /// <summary>
        /// Returns a list of Survey3D names
        /// </summary>
        public IEnumerable<NameAndAuthor> Survey3DNames
        {
            // Keeps surveys whose Type is 3, the same test GetSurveyIdByName applies, so names
            // listed here can be resolved there.
            get { return GetNameIdFromKingdomProject<Survey>(d => !string.IsNullOrEmpty(d.Name) && d.Type == 3, d => new NameAndAuthor { Name = d.Name, Id = d.Id }); }
        }

        /// <summary>
        /// Returns a list of Zones
        /// </summary>
        public IEnumerable<ZoneName> ZoneNames
        {
            get
            {
                using (var k = Project.GetKingdom())
                {
                    var visibleAuthors = GetVisibleAuthorIds().ToList();
                    // Zones owned by a visible author or the public author. They are deduplicated
                    // by name, then rebuilt with the owner's name from the cached list. The owning
                    // author must be in that list, or First throws.
                    return
                        k.Get(new Callemex.Entities.Zone(), x => new ZoneName { Id = x.Id, Name = x.ZoneName.Name, OwningAuthorId = x.OwningAuthorId }, x => x.ZoneName != null && !string.IsNullOrEmpty(x.ZoneName.Name) && (visibleAuthors.Contains(x.OwningAuthorId) || x.OwningAuthorId == Project.PublicAuthorId),
                                  x => x.Name, distinct: true)
                         .Select(z => new ZoneName { Id = z.Id, Name = z.Name, OwningAuthor = _authorList.First(a => a.Id == z.OwningAuthorId).Name })
                         .ToList();
                }
            }
        }

        /// <summary>
        /// Returns a list of Zones
        /// </summary>
        public IEnumerable<ZoneName> ZoneNamesForSubcategoryQuery
        {
            get
            {
                using (var k = Project.GetKingdom())
                {
                    var visibleAuthors = GetVisibleAuthorIds().ToList();
                    // Same as ZoneNames, but zones whose upper or lower surface type is Data or
                    // Thickness are left out.
                    return k.Get(new Callemex.Entities.Zone(), x => new ZoneName { Id = x.Id, Name = x.ZoneName.Name, OwningAuthorId = x.OwningAuthorId },
                                 x => x.ZoneName != null && !string.IsNullOrEmpty(x.ZoneName.Name) && (visibleAuthors.Contains(x.OwningAuthorId) || x.OwningAuthorId == Project.PublicAuthorId)
                                      && x.UpperType != (int)SurfaceType.Data && x.UpperType != (int)SurfaceType.Thickness 
                                      && x.LowerType != (int)SurfaceType.Data && x.LowerType != (int)SurfaceType.Thickness,
                                 x => x.Name, distinct: true)
                            .Select(z => new ZoneName { Id = z.Id, Name = z.Name, OwningAuthor = _authorList.First(a => a.Id == z.OwningAuthorId).Name })
                            .ToList();
                }
            }
        }

        /// <summary>
        /// Returns a Zone by Id
        /// </summary>
        public Zone GetZoneById(int id)
        {
            using (var k = Project.GetKingdom())
            {
                // Reads full zone entities for the id and copies the surface, offset and depth
                // fields into the model type; the first match is returned, or null when none
                // exists.
                var query = k.Get(new Callemex.Entities.Zone(), x => x, x => x.Id.Equals(id), x => x.UpperSurfaceName, distinct: true).Select(
                    x => new Zone
                    {
                        IsBoreholeZone = x.IsBoreholeZone,
                        UpperType = x.UpperType,
                        LowerType = x.LowerType,
                        UpperSurfaceObjectId = x.UpperSurfaceObjectId,
                        LowerSurfaceObjectId = x.LowerSurfaceObjectId,
                        UpperSurfaceName = x.UpperSurfaceName,
                        LowerSurfaceName = x.LowerSurfaceName,
                        UpperSurfaceOffset = x.UpperSurfaceOffset,
                        LowerSurfaceOffset = x.LowerSurfaceOffset,
                        UpperDepth = x.UpperDepth,
                        LowerDepth = x.LowerDepth
                    }).ToList();

                if (query.Any())
                {
                    return query.First();
                }

                return null;
            }
        }

        /// <summary>
        /// Returns a list of Zone Attributes to populate a pulldown for Zone Attribute queries
        /// </summary>
        public IEnumerable<ZoneAttribute> GetZoneAttributes(int zoneId)
        {
            using (var k = Project.GetKingdom())
            {
                // Attributes defined for the given zone, one per non-empty name; the attribute
                // type enum is turned into its name string.
                var query = k.Get(new ZoneAttributeDefinition(), x => x, x => !string.IsNullOrEmpty(x.Name) && x.ZoneId == zoneId, x => x.Name, distinct: true)
                    .Select(x => new ZoneAttribute { Id = x.Id, Name = x.Name, Type = x.ZoneAttributeType.ToString() }).ToList();
                return query;
            }
        }

        /// <summary>
        /// Case-insensitive name match, limited to names owned by the current author; returns the
        /// first id found, or -1 when none matches.
        /// </summary>
        public int GetFromationTopIdByName(string name)
        {
            using (var k = Project.GetKingdom())
            {
                var names = k.Get(new FormationTopName(), a => new {Id = a.Id}, a => a.OwningAuthorId == Project.CurrentAuthor.Id && !string.IsNullOrEmpty(a.Name) && a.Name.Equals(name, StringComparison.OrdinalIgnoreCase)).ToList();
                if (names.Any())
                {
                    return names.First().Id;
                }
            }
            return -1;
        }

        public int GetPickIntervalIdByName(string name)
        {
            using (var k = Project.GetKingdom())
            {
                // The author id list passed to k.Get limits the search to the public author and
                // the current author; returns -1 when nothing matches.
                var names = k.Get(new PickedIntervalName(), b => new { Id = b.Id }, b => !string.IsNullOrEmpty(b.Name) && b.Name.Equals(name, StringComparison.OrdinalIgnoreCase), new List<int>() { Project.PublicAuthorId, Project.CurrentAuthor.Id }).ToList();
                if (names.Any())
                {
                    return names.First().Id;
                }
            }
            return -1;
        }

        /// <summary>
        /// Looks up the cached author list ignoring case with no database access; returns the first
        /// matching id or -1.
        /// </summary>
        public int GetAuthorIdByName(string authorName)
        {
            var result = _authorList.Where(x => x.Name.Equals(authorName, StringComparison.OrdinalIgnoreCase)).ToList();

            if (!result.Any())
            {
                return -1;
            }

            return result.Select(x => x.Id).First();
        }

        public int GetFormationTopQualityIdByName(string name)
        {
            using (var k = Project.GetKingdom())
            {
                // Searches the "PickQuality" namespace, comparing the namespace and the name while
                // ignoring case; rows without a namespace are skipped; returns -1 when nothing
                // matches.
                var names = k.Get(new SharedName(), x => new { Id = x.Id }, x => x.Namespace != null && !string.IsNullOrEmpty(x.Name) && x.Namespace.Name.Equals("PickQuality", StringComparison.OrdinalIgnoreCase) && x.Name.Equals(name, StringComparison.OrdinalIgnoreCase)).ToList();
                if (names.Any())
                {
                    return names.First().Id;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns a list of names and Ids for Composition Logs
        /// </summary>
        public IEnumerable<CompositeLog> CompositionLogNames
        {
            get
            {
                using (var k = Project.GetKingdom())
                {
                    // Each CompositeLog is given this source in its constructor, so it can reach
                    // this source for further queries such as GetCompositeLogAttributes.
                    return k.Get(new CompositeLogName(), c => new {c.Id, CompositeLogsName = c.Name}, x => !string.IsNullOrEmpty(x.Name)).Select(c => new CompositeLog(this) { Id = c.Id, CompositeLogsName = c.CompositeLogsName }).ToList();
                }
            }
        }

        /// <summary>
        /// Returns a CompositeLog based on logAttributeId
        /// </summary>
        public CompositeLog GetCompositeLogByLogAttributeId(int logAttributeId)
        {
            // Resolves in two steps with a separate handle for each: the attribute id gives a
            // composite log name id, which then gives the name record. Null is returned if either
            // step finds nothing.
            int? compositeLogNameId = null;
            var visibleAuthors = GetVisibleAuthorIds().ToList();
            using (var k = Project.GetKingdom())
            {
                //Find the CompositeLogNameId
                var query = k.Get(new Callemex.Entities.CompositeLogAttribute(), a => new { a.Id, a.CompositeLogNameId }, a => a.Id == logAttributeId, visibleAuthors).ToList();
                if (query.Any())
                {
                    compositeLogNameId = query.First().CompositeLogNameId;
                }
            }

            //Match the Id to the Name
            if (!compositeLogNameId.HasValue)
            {
                return null;
            }
            using (var k = Project.GetKingdom())
            {
                var query = k.Get(new CompositeLogName(), c => new { c.Id, CompositeLogsName = c.Name }, x => x.Id == compositeLogNameId).Select(c => new CompositeLog(this) { Id = c.Id, CompositeLogsName = c.CompositeLogsName }).ToList();
                if (query.Any())
                {
                    return query.First();
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the project
        /// </summary>
        /// <returns></returns>
        public IProject GetProject()
        {
            // Gives callers the same project this source queries.
            return Project;
        }

        /// <summary>
        /// Returns a list of Composite Log Attributes
        /// </summary>
        /// <param name="compositeLog"></param>
        public IEnumerable<CompositeLogAttribute> GetCompositeLogAttributes(CompositeLog compositeLog)
        {
            using (var k = Project.GetKingdom())
            {
                // Attributes of the given composite log, restricted to visible authors, each
                // labelled with its owner's name from the cached list.
                var query = k.Get(new Callemex.Entities.CompositeLogAttribute(),
                         a => a,
                         a => a.CompositeLogNameId == compositeLog.Id, GetVisibleAuthorIds().ToList())
                .Select(a => new CompositeLogAttribute { Id = a.Id, Name = a.Name, OwningAuthorName =
                            _authorList.First(x => x.Id == a.OwningAuthorId).Name }).ToList();

                return query;
            }
        }

        /// <summary>
        /// Returns a list of authorIds for the current host kingom project and user, including public ids, but NOT including any restricted usergroups that the user can't use.
        /// </summary>
        public IEnumerable<int> GetVisibleAuthorIds()
        {
            // The cast to Callemex.Kingdom is needed to reach VisibleAuthorIds, which is not reached
            // through the value GetKingdom returns.
            using (var k = (Callemex.Kingdom)Project.GetKingdom())
            {
                var authors = new List<int> { Project.CurrentAuthor.Id };
                try
                {
                    authors.AddRange(k.VisibleAuthorIds.ToList());
                }
                catch (Exception)
                {
                }
                return authors.Distinct();
            }
        }

        private int GetSurveyIdByName(string surveyName)
        {
            using (var k = Project.GetKingdom())
            {
                // Exact, case-sensitive name match among surveys of Type 3; returns the first id,
                // or -1 when none matches.
                var surveys = k.Get<Survey>(b => b.Type == 3 && b.Name == surveyName).ToList();
                if (surveys.Any())
                {
                    return surveys.First().Id;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the 2D geometry extent in XY coordinates from a given survey name.
        /// SurveyExtent2D is applicable for seismic survey only.
        /// </summary>
        /// <param name="surveyName"></param>
        public IEnumerable<Point2D> GetSurveyExtent(string surveyName)
        {
            int surveyId = GetSurveyIdByName(surveyName);
            // The -1 result of GetSurveyIdByName maps to an empty list.
            return surveyId == -1 ? new List<Point2D>() : GetSurveyExtent(surveyId);
        }

        private IEnumerable<Point2D> GetSurveyExtent(int surveyId)
        {
            using (var k = Project.GetKingdom())
            {
                // An id with no survey record gives an empty list; otherwise the 3D extent is
                // read.
                return k.Get<Survey>(surveyId).IsNull() ? new List<Point2D>() : GetSurveyExtent3D(surveyId);
            }
        }

        /// <summary>
        /// Yields four XY corners in the order first line/first cross line, last line/first cross
        /// line, last line/last cross line, first line/last cross line, which walks around the
        /// survey's boundary. When no 3D seismic survey is found for the id, nothing is yielded.
        /// </summary>
        private IEnumerable<Point2D> GetSurveyExtent3D(int surveyId)
        {
            var seismicLine = GetSeismicSurvey3D(surveyId);
            if (seismicLine.IsNotNull())
            {
                // Line and cross-line numbers from the stored geometry are turned into map XY by
                // the survey's converter.
                var geometry = seismicLine.Get3DGeometryFromDatabaseData();
                yield return seismicLine.SurveyConverter.LineTraceToXY(new Point2D(geometry.FirstLine, geometry.FirstCrossLine));
                yield return seismicLine.SurveyConverter.LineTraceToXY(new Point2D(geometry.LastLine, geometry.FirstCrossLine));
                yield return seismicLine.SurveyConverter.LineTraceToXY(new Point2D(geometry.LastLine, geometry.LastCrossLine));
                yield return seismicLine.SurveyConverter.LineTraceToXY(new Point2D(geometry.FirstLine, geometry.LastCrossLine));
            }
        }

        private SeismicSurvey3D GetSeismicSurvey3D(int surveyId)
        {
            using (var k = Project.GetKingdom())
            {
                return k.Get<SeismicSurvey3D>(surveyId);
            }
        }

        #region KingdomNode LogCurve NameIds

        /// <summary>
        /// Returns a list of digital log type names with each corresponding log id
        /// </summary>
        public IEnumerable<NameAndAuthor> GetDigitalLogTypeNamesAndLogIds()
        {
            using (var k = Project.GetKingdom())
            {
                // Each log curve name with a non-empty name gives its log type name paired with
                // the curve id; AuthorType.AllPicks is passed to the query.
                return k.Get(new LogCurveName(), z => new { LogTypeName = z.LogType.Name, Id = z.Id }, z => !string.IsNullOrEmpty(z.Name), AuthorType.AllPicks).Select(z => new NameAndAuthor { Name = z.LogTypeName, Id = z.Id });
            }
        }

        /// <summary>
        /// Returns a list of digital log names by log type name
        /// </summary>
        public IEnumerable<int> GetDigitalLogIdsByLogTypeName(string logTypeName)
        {
            using (var k = Project.GetKingdom())
            {
                // Ids of log curves whose log type name equals the argument exactly; curves
                // without a log type are skipped.
                return k.Get(new LogCurveName(), z => z.Id, z => z.LogType != null && z.LogType.Name == logTypeName, AuthorType.AllPicks);
            }
        }

        #endregion

        public IEnumerable<NameAndAuthor> NamedSubsets
        {
            get
            {
                // Named subsets owned by the current author or the public author.
                return GetNameIdFromKingdomProject<Callemex.Entities.WellSubset>(s => !string.IsNullOrEmpty(s.Name) && (s.OwningAuthorId == Project.CurrentAuthor.Id || s.OwningAuthorId == Project.PublicAuthorId),
                                                               s => new NameAndAuthor { Name = s.Name, Id = s.Id });
            }
        }

        public WellSubset GetWellSubsetByName(string subsetName)
        {
            using (var k = Project.GetKingdom())
            {
                // Only a subset owned by the current author with this exact name is found; returns
                // null if none.
                var subset = k.Get<Callemex.Entities.WellSubset>(x => x.OwningAuthorId == Project.CurrentAuthor.Id && x.Name == subsetName).FirstOrDefault();

                if (subset.IsNull())
                {
                    return null;
                }

                return CreateWellSubsetFromCallemexSubset(subset);
            }
        }

        public WellSubset GetPublicWellSubsetByName(string subsetName)
        {
            using (var k = Project.GetKingdom())
            {
                // Same as GetWellSubsetByName, but only a subset owned by the public author is
                // found.
                var subset = k.Get<Callemex.Entities.WellSubset>(x => x.OwningAuthorId == Project.PublicAuthorId && x.Name == subsetName).FirstOrDefault();

                if (subset.IsNull())
                {
                    return null;
                }

                return CreateWellSubsetFromCallemexSubset(subset);
            }
        }

        /// <summary>
        /// Copies the stored subset into the model type, rebuilding its queries by deserializing
        /// the XML held in the Query field.
        /// </summary>
        private WellSubset CreateWellSubsetFromCallemexSubset(Callemex.Entities.WellSubset callemexSubset)
        {
            var subset = new WellSubset {
                Id = callemexSubset.Id,
                Name = callemexSubset.Name,
                OwningAuthorId = callemexSubset.OwningAuthorId,
                IsDynamic = callemexSubset.IsDynamic,
                Version = callemexSubset.Version, 
                CreationDate = callemexSubset.CreateDate, 
                LastModifiedDate = callemexSubset.LastModifyDate,
                Queries = new Serialization.XmlSerializer<Queries>().Deserialize(callemexSubset.Query),
                QueryVisibleWellsOnly = callemexSubset.QueryVisibleWellsOnly,
                BoreholeIds = callemexSubset.BoreholeIds
            };

            // A dynamic subset's borehole ids are fetched from WellSubsetManager by name,
            // replacing the stored value.
            if(subset.IsDynamic)
            {
                //Use the manager to get the boreholeIds since for a dynamic subset its not stored in the boreholeIds column
                var manager = new WellSubsetManager(Project);
                subset.BoreholeIds = manager.GetBoreholeIds(subset.Name);
            }

            return subset;
        }

        #region Asliases

        public IEnumerable<int> GetAliasedLogNameIdsFromLogNameId(IEnumerable<int> logNameIds)
        {
            using (var k = Project.GetKingdom())
            {
                // Collects the child name aliases of the alias records for the given log name ids;
                // children without a NameId are dropped.
                var aliases = k.GetLogAliasWithChildren(logNameIds);
                var children = aliases.SelectMany(x => x.LogNameAliases);
                var childIds = children.Select(y => y.NameId);
                return childIds.Where(x => x.HasValue).Cast<int>().ToList();
            }
        }

        public IEnumerable<int> GetAliasedRasterGroupNameIdsFromLogNameId(IEnumerable<int> groupNameIds)
        {
            using (var k = Project.GetKingdom())
            {
                // Same as GetAliasedLogNameIdsFromLogNameId, applied to raster log group aliases.
                var aliases = k.GetRasterLogAliasWithChildren(groupNameIds);
                var children = aliases.SelectMany(x => x.RasterLogNameAliases);
                var childIds = children.Select(y => y.NameId);
                return childIds.Where(x => x.HasValue).Cast<int>().ToList();
            }
        }

        #endregion

        #region Retrieve NameIds from primary names

        /// <summary>
        /// Returns a list of NameIds for FormationTops based on author priority from the name
        /// </summary>
        public IEnumerable<int> GetAuthorPriorityFormationTopNameIdsFromName(string primaryName)
        {
            // Only names owned by authors in the priority list are returned, ordered by that
            // author's position in the list. For example, with priority [7, 3], a match owned by
            // author 7 comes before a match owned by author 3.
            var authorList = Project.GetFormationTopAuthorPriority().ToList();
            using (var k = Project.GetKingdom())
            {
                return
                    k.Get(new FormationTopName(), z => new { z.Name, z.Id, AuthorId = z.OwningAuthorId }, z => authorList.Contains(z.OwningAuthorId) && z.Name.Equals(primaryName, StringComparison.OrdinalIgnoreCase))
                        .OrderBy(z => authorList.IndexOf(z.AuthorId))
                        .Select(z => z.Id).ToList();
            }
        }

        /// <summary>
        /// Returns a list of aliased NameIds from a given top Id
        /// </summary>
        public IEnumerable<int> GetAliasedFormationTopNameIdsFromId(int topId)
        {
            using (var k = Project.GetKingdom()) {
                // Returns the aliased name ids for the given top id, sorted by AliasOrder.
                return
                    k.Get(new FormationTopAlias(), z => new { z.CurrentAuthorFormationTopNameId, z.AliasedAuthorFormationTopNameId, z.AliasOrder }, z => z.CurrentAuthorFormationTopNameId.Equals(topId))
                     .OrderBy(z => z.AliasOrder)
                     .Select(z => z.AliasedAuthorFormationTopNameId).ToList();
            }
        }

        #endregion

        /// <summary>
        /// Checks if the TD Chart mode is AuthorPreferred mode
        /// </summary>
        public bool TDChartModeIsAuthorPreferredMode()
        {
            // Reads the mode from the preferred time-depth list file, not from the Kingdom
            // database.
            return PreferredTDListFile.AuthorPreferredTDMode == PreferredTDMode.AuthorPreferred;
        }

        /// <summary>
        /// Returns a list of BoreholeTDids that are currently in the preferred TD List file
        /// </summary>
        public IEnumerable<BoreholeTDId> GetActiveTimeDepthDataFromFile()
        {
            // Returns the borehole/time-depth pairs held in the file's preferred list.
            var timeTable = PreferredTDListFile.PreferredTDList;
            return timeTable.Pairs;
        }

        public IEnumerable<string> GetStratColumnNames()
        {
            return Project.GetStratColumnNames();
        }

        public IEnumerable<int> GetFormationTopsInStratColumn(string stratColumnName)
        {
            return Project.GetFormationTopsInStratColumn(stratColumnName);
        }

        /// <summary>
        /// Returns a list of interval attributes to populate a pulldown for Interval attribute queries
        /// </summary>
        public IEnumerable<IntervalAttribute> GetIntervalAttributes(int intervalId)
        {
            using (var k = Project.GetKingdom())
            {
                // Attributes of the given interval name, one per non-empty name, with the
                // attribute type enum turned into its name string.
                var query = k.Get(new Callemex.Entities.IntervalAttribute(), x => x, x => !string.IsNullOrEmpty(x.Name) && x.IntervalNameId == intervalId, x => x.Name, distinct: true)
                    .Select(x => new IntervalAttribute { Id = x.Id, Name = x.Name, Type = x.IntervalAttributeType.ToString() }).ToList();
                return query;
            }
        }

        public IEnumerable<IntervalName> IntervalNames
        {
            get
            {
                using (var k = Project.GetKingdom())
                {
                    // Interval names deduplicated by name, then copied into new objects holding
                    // only the id and the name.
                    return
                        k.Get(new Callemex.Entities.IntervalName(), x => new IntervalName { Id = x.Id, Name = x.Name }, x => x.Name != null && !string.IsNullOrEmpty(x.Name),
                                  x => x.Name, distinct: true)
                         .Select(z => new IntervalName { Id = z.Id, Name = z.Name })
                         .ToList();
                }
            }
        }

        public IEnumerable<NameAndAuthor> TimeDepthChartNames
        {
            // Every named time-depth chart; the two lists below split this set by BoreholeId.
            get { return GetNameIdFromKingdomProject<TimeDepthData>(d => !string.IsNullOrEmpty(d.Name), d => new NameAndAuthor { Name = d.Name, Id = d.Id }); }
        }

        public IEnumerable<NameAndAuthor> LocalTimeDepthChartNames
        {
            // Charts whose BoreholeId is not -1, meaning charts tied to a borehole.
            get { return GetNameIdFromKingdomProject<TimeDepthData>(d => !string.IsNullOrEmpty(d.Name) && d.BoreholeId != -1, d => new NameAndAuthor { Name = d.Name, Id = d.Id }); }
        }

        public IEnumerable<NameAndAuthor> SharedTimeDepthChartNames
        {
            // Charts whose BoreholeId is -1, the value that marks a chart not tied to one
            // borehole.
            get { return GetNameIdFromKingdomProject<TimeDepthData>(d => !string.IsNullOrEmpty(d.Name) && d.BoreholeId == -1, d => new NameAndAuthor { Name = d.Name, Id = d.Id }); }
        }

        /// <summary>
        /// Return lat/long XY values for a specific borehole UWI
        /// </summary>
        public Point2D GetXYFromUwi(string uwi)
        {
            using (var k = Project.GetKingdom())
            {
                // Takes the first borehole with this UWI and reads its well's surface location.
                var wellSites = k.Get(new Borehole(), x => new Borehole { Uwi = x.Uwi, Well = x.Well },
                                      x => uwi.Equals(x.Uwi), x => x.Uwi, distinct: true).FirstOrDefault();

                if (wellSites != null && wellSites.Well != null && wellSites.Well.SurfaceLocX.HasValue && wellSites.Well.SurfaceLocY.HasValue)
                {
                    return new Point2D(wellSites.Well.SurfaceLocX.Value, wellSites.Well.SurfaceLocY.Value);
                }
            }

            // Negative infinity in both coordinates signals that no borehole or location was
            // found.
            return new Point2D(double.NegativeInfinity, double.NegativeInfinity);
        }

        /// <summary>
        /// Return lat/long XY values for a list of borehole ids
        /// </summary>
        public IEnumerable<Point2D> GetXYFromBoreholeIds(IEnumerable<int> boreholeIds)
        {
            using (var kingdom = Project.GetKingdom())
            {
                // Iterator running inside the using block, so the handle stays open until
                // enumeration ends. The distinct: true option with the Uwi key gives one point per
                // UWI, and wells without both coordinates yield nothing.
                var result = kingdom.Get(new Borehole(), x => new Borehole { Uwi = x.Uwi, Well = x.Well },
                                         x => boreholeIds.Contains(x.Id), x => x.Uwi, distinct: true).ToList();
                foreach (var source in result)
                {
                    if (source != null && source.Well != null && source.Well.SurfaceLocX.HasValue && source.Well.SurfaceLocY.HasValue)
                    {
                        yield return new Point2D(source.Well.SurfaceLocX.Value, source.Well.SurfaceLocY.Value);
                    }
                }
            }
        }

        private IEnumerable<NameAndAuthor> ProductionActivityTypes
        {
            get
            {
                // Fixed list, returned only through the "Production Activity Type" case of
                // GetNameIdAuthors.
                yield return new NameAndAuthor("Production");
                yield return new NameAndAuthor("Flare");
                yield return new NameAndAuthor("Injection");
                yield return new NameAndAuthor("Gas Produce");
                yield return new NameAndAuthor("Oil Produce");
                yield return new NameAndAuthor("Other");
            }
        }

        private IEnumerable<NameAndAuthor> PerforationSources
        {
            get
            {
                // Distinct sources of completion perforations; reached through the "Completion
                // Perf Source" case of GetNameIdAuthors.
                return GetNameIdFromKingdomProject<CompletionPerf>(d => d.SourceId != null && !string.IsNullOrEmpty(d.Source.Name),
                                                                   d => new NameAndAuthor { Name = d.Source.Name, Id = d.SourceId }).Distinct();
            }
        }

        /// <summary>
        /// Returns a IEnumerable based on Widget definition
        /// </summary>
        public IEnumerable<NameAndAuthor> GetNameIdAuthors(string categoryname)
        {
            // Category names are matched with exact, case-sensitive equality, including any spaces
            // in the case label. An unmatched category returns null, so callers must check for
            // null.
            switch (categoryname)
            {
                case "UWI":
                case "Within Radius":
                    // Both "UWI" and "Within Radius" list every borehole by UWI, with no filter on
                    // empty values.
                    return GetNameIdFromKingdomProject<Borehole>(b => true, b => new NameAndAuthor { Name = b.Uwi, Id = b.Id });
                case "Alternate UWI":
                    return GetNameIdFromKingdomProject<Borehole>(b => !string.IsNullOrEmpty(b.AlternateUWI), b => new NameAndAuthor { Name = b.AlternateUWI, Id = b.Id });
                case "Borehole Name":
                    return GetNameIdFromKingdomProject<Borehole>(b => !string.IsNullOrEmpty(b.Name), b => new NameAndAuthor { Name = b.Name, Id = b.Id });
                case "Well Name":
                    // Borehole rows are listed by their well's name, number or label, but each
                    // entry carries the borehole id.
                    return GetNameIdFromKingdomProject<Borehole>(b => !string.IsNullOrEmpty(b.Well.Name), b => new NameAndAuthor { Name = b.Well.Name, Id = b.Id });
                case "Well Number":
                    return GetNameIdFromKingdomProject<Borehole>(b => !string.IsNullOrEmpty(b.Well.WellNumber), b => new NameAndAuthor { Name = b.Well.WellNumber, Id = b.Id });
                case "Well Label":
                    return GetNameIdFromKingdomProject<Borehole>(b => !string.IsNullOrEmpty(b.Well.Label), b => new NameAndAuthor { Name = b.Well.Label, Id = b.Id });
                case "Operator":
                case "Original Operator":
                case "Historical Operator":
                    return GetNameIdFromKingdomProject<WellOperator>(b => !string.IsNullOrEmpty(b.Name), b => new NameAndAuthor { Name = b.Name, Id = b.Id });
                case "Lease Name":
                    return GetNameIdFromKingdomProject<LeaseName>(b => !string.IsNullOrEmpty(b.Name), b => new NameAndAuthor { Name = b.Name, Id = b.Id });
                case "Producing Field":
                    return GetNameIdFromKingdomProject<ProducingField>(b => !string.IsNullOrEmpty(b.Name), b => new NameAndAuthor { Name = b.Name, Id = b.Id });
                case "Formation at Total Depth":
                case "Producing Formation":
                case "Production Tests Formation List":
                case "Perforation Formation Name":
                    return GetNameIdFromKingdomProject<FormationName>(f => !string.IsNullOrEmpty(f.Name), f => new NameAndAuthor { Name = f.Name, Id = f.Id });
                case "County":
                    return GetNameIdFromKingdomProject<County>(f => !string.IsNullOrEmpty(f.Name), f => new NameAndAuthor { Name = f.Name, Id = f.Id });
                case "Country":
                    return GetNameIdFromKingdomProject<Country>(f => !string.IsNullOrEmpty(f.Name), f => new NameAndAuthor { Name = f.Name, Id = f.Id });
                case "State":
                    return GetNameIdFromKingdomProject<State>(f => !string.IsNullOrEmpty(f.Name), f => new NameAndAuthor { Name = f.Name, Id = f.Id });
                case "Formation Top Quality Subcategory":
                    return FormationTopQualities;
                case "Formation Top Source":
                    return FormationTopSources;
                case "Deviation Survey List":
                    return DeviationSurveyNames;
                case "Deviation Survey Type":
                    return DeviationSurveyTypes;
                case "Completion Type":
                    return CompletionTypes;
                case "Deviation Survey Reference Type":
                    return DeviationSurveyNorthReferenceTypes;
                case "Raster Log Curve Name List":
                    return RasterLogNames;
                case "Raster Log Curve Source":
                    return RasterLogSources;

                case "Digital Log Curve Name List":
                    return DigitalLogNames;
                case "Digital Log Curve Source":
                    return DigitalLogSources;
                case "Synthetic Seismogram List":
                    return SyntheticNames;
                case "Picked Interval Data Subcategory":
                case "Synthetic Seismogram Data Subcategory":
                case "Formation Top Data Subcategory":
                case "Formation Top Last Modified Date Subcategory":
                case "Zone Attribute Last Modified Date Subcategory":
                case " Fault Cut Data Subcategory":
                    // These subcategories list authors from the cached list, without the public
                    // author.
                    return Authors;
                case "Digital Log Curve Type":
                case "Raster Log Curve Type":
                    return LogTypes;
                case "Fault Cut List":
                    return FaultCutsWithAuthors;
                case "Picked Interval List":
                    return PickIntervalNamesWithAuthors;
                case "Formation Top List":
                case "Formation Top Quality":
                case "Formation Top Depth Range":
                case "Formation Tops Repeated":
                case "Digital Log Curve Name List Subcategory":
                case "Digital Log Curve Type Subcategory":
                case "Raster Log Curve Name List Subcategory":
                case "Raster Log Curve Type List Subcategory":
                case "Completion Perforation Depth Range":
                case "Interval Data Subcategory":
                case "Total Depth":
                    // All these categories share the visible-author formation top name list.
                    return FormationTopNamesWithAuthors;
                case "Named Subset":
                    return NamedSubsets;
                case "Time Depth Chart Name":
                    return TimeDepthChartNames;
                case "Interval Name":
                    // Interval names are turned into NameAndAuthor with the two-argument
                    // constructor.
                    return IntervalNames.Select(x => new NameAndAuthor(x.Name, x.Id));
                case "Producing Reservoir":
                    return GetNameIdFromKingdomProject<ProducingReservoir>(p => !string.IsNullOrEmpty(p.Name), p => new NameAndAuthor { Name = p.Name, Id = p.Id });
                case "Production Activity Type":
                    return ProductionActivityTypes;
                case "Formation Top Remarks":
                    // Formation top descriptions are listed as names with no id, one entry per
                    // pick.
                    return GetNameIdFromKingdomProject<FormationTopPick>(f => !string.IsNullOrEmpty(f.Description), f => new NameAndAuthor { Name = f.Description });
                case "Completion Perf Type":
                    return CompletionPerfTypes;
                case "Formation Test Type":
                    return FormationTestTypes;
                case "Raster Log Curve Create By":
                    return RasterSectionCreateUsernames;
                case "Raster Log Curve Last Modified By":
                    return RasterSectionLastModifyUsernames;
                case "Completion Perf Source":
                    return PerforationSources;
                case "Digital Log Curve Unit":
                    return DigitalLogUnits;
                default:
                    return null;
            }
        }
        #endregion
    }
}
