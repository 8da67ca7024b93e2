/*
 * Resolves the current author's aliases to concrete record ids for a set of boreholes, and lists
 * authors by name and id. Both alias methods follow the same steps. They check the input and split
 * both id lists into chunks. They then query every borehole chunk against every alias chunk and
 * join the author's ordered aliases to each borehole's records by name id. For each borehole and
 * alias pair they keep the record whose alias has the lowest order. Ids from all chunk pairs are
 * gathered in one list and de-duplicated at the end.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Data.Linq;
using System.Data.Objects;
using Callemex.Entities.Data;
using Callemex.Bulk;
using Callemex.Entities;
using Callemex.Data;
using System.Data;
using Callemex.Properties;
using System.Diagnostics.CodeAnalysis;

namespace Callemex
{
    /// <summary>
    /// Provide access to Kingdom data stored in the well-known Kingdom Microsoft SQL Server database.
    /// Instance of this class maintains managed database connection and provides access to all of the
    /// Kingdom data structures in the database.
    /// </summary>
    /// <remarks>Kingdom class is not thread-safe. If need be use sychchronization mechanisms to <see cref="System.Threading"/> to access
    /// Kingdom instance and read/write data through it. Pay particular attention to instantiating the Kingdom instance and closing that
    /// instance from the same execution thread otherwise you may end up with unmanaged data connections </remarks>
    public partial class Kingdom : IKingdom , IKingdomInternal
    {
        /// <summary>
        /// Returns, for each borehole and log alias of the current author, the LogData Id whose
        /// curve name matches the alias entry with the lowest AliasOrder.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public ReadOnlyCollection<int> GetAliasedLogCurveIds(ReadOnlyCollection<int> logAliasIds,
            ReadOnlyCollection<int> boreholeIds)
        {
            if (logAliasIds == null)
                throw new ArgumentNullException(Resources.LogAliasIdsMessage);
            if (boreholeIds == null)
                throw new ArgumentNullException(Resources.BoreHoleIdsMessage);
            // If either list is empty no pair can match, so an empty collection is returned before
            // any object set is queried.
            if (logAliasIds.Count == 0 || boreholeIds.Count == 0)
                return new ReadOnlyCollection<int>(new List<int>());
            List<int> resultIds = new List<int>();
            // Chunking keeps the id lists passed into each query small; with n borehole chunks and
            // m alias chunks the nested loops below run n times m queries.
            List<List<int>> boreholeChunks = boreholeIds.ToList().BreakIntoChunks(__defaultMaxChunkSize);
            List<List<int>> logAliasIdChunks = logAliasIds.ToList().BreakIntoChunks(__defaultMaxChunkSize);
            // First throws if the object sets hold no set of this type.
            var allCurveSetsOfInterest = (ObjectSets.OfType<IObjectSet<LogData>>().First());
            var allAliasesI = (ObjectSets.OfType<IObjectSet<LogNameAlias>>().First());
            foreach (List<int> boreholesChunk in boreholeChunks)
            {
                foreach (List<int> logAliasIdChunk in logAliasIdChunks)
                {
                    // Only aliases owned by the current author and with a non-null AliasOrder take
                    // part, so the ordering below never compares nulls.
                    var allAliasesOwnedByThisAuthor = allAliasesI.Where(a => a.OwningAuthorId == Context.CurrentAuthorId && a.AliasOrder != null).WhereIn(a => a.LogAliasId, logAliasIdChunk).Select(a => new
                    {
                        LogAliasId = a.LogAliasId,
                        NameId = a.NameId,
                        AliasOrder = a.AliasOrder
                    });
                    // The join pairs each alias name with every curve record of this chunk's
                    // boreholes that carries that name; grouping by borehole and alias then
                    // gathers the candidates for one choice.
                    var aliasedCurveSets = allAliasesOwnedByThisAuthor.Join(allCurveSetsOfInterest.WhereIn(l => l.BoreholeId, boreholesChunk)
                        .Select(l => new { BoreholeId = l.BoreholeId, LogCurveNameId = l.LogCurveNameId, Id = l.Id }),
                        la => la.NameId, ld => ld.LogCurveNameId,
                        (la, ld) => new { ld.Id, ld.BoreholeId, la.LogAliasId, la.AliasOrder })
                        .GroupBy(l => new { l.BoreholeId, l.LogAliasId });
                    foreach (var group in aliasedCurveSets)
                    {
                        // A group is never empty, so FirstOrDefault always yields a real Id; for
                        // example, candidates (Id 10, order 2) and (Id 12, order 1) give 12.
                        int firstIdOrder = group.OrderBy(a => a.AliasOrder).Select(r => r.Id).FirstOrDefault();
                        resultIds.Add(firstIdOrder);
                    }
                }
            }
            // One record can win for more than one alias, so Distinct keeps each Id only once.
            return new ReadOnlyCollection<int>(resultIds.Distinct().ToList());
        }

        /// <summary>
        /// Applies the same selection as GetAliasedLogCurveIds to raster tracks: aliases match
        /// RasterLogTrack rows through RasterLogNameId, and the winning track Id is returned.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public ReadOnlyCollection<int> GetAliasedRasterLogNameIds(ReadOnlyCollection<int> logAliasIds,
              ReadOnlyCollection<int> boreholeIds)
        {
            if (logAliasIds == null)
                throw new ArgumentNullException(Resources.LogAliasIdsMessage);
            if (boreholeIds == null)
                throw new ArgumentNullException(Resources.BoreHoleIdsMessage);
            if (logAliasIds.Count == 0 || boreholeIds.Count == 0)
                return new ReadOnlyCollection<int>(new List<int>());
            List<int> resultIds = new List<int>();
            List<List<int>> boreholeChunks = boreholeIds.ToList().BreakIntoChunks(__defaultMaxChunkSize);
            List<List<int>> logAliasIdChunks = logAliasIds.ToList().BreakIntoChunks(__defaultMaxChunkSize);
            var allRasterTrackSetsOfInterest = (ObjectSets.OfType<IObjectSet<RasterLogTrack>>().First());
            var allRasterALiasesI = (ObjectSets.OfType<IObjectSet<RasterLogNameAlias>>().First());
            foreach (List<int> boreholesChunk in boreholeChunks)
            {
                foreach (List<int> logAliasIdChunk in logAliasIdChunks)
                {
                    var allRasterAliasesOwnedByThisAuthor = allRasterALiasesI.Where(a => a.OwningAuthorId == Context.CurrentAuthorId && a.AliasOrder != null).
                        WhereIn(a => a.RasterLogAliasId, logAliasIdChunk).Select(a => new
                        {
                            RasterLogAliasId = a.RasterLogAliasId,
                            NameId = a.NameId,
                            AliasOrder = a.AliasOrder
                        });

                    var aliasedRLogSets = allRasterAliasesOwnedByThisAuthor.Join(allRasterTrackSetsOfInterest.WhereIn(l => l.BoreholeId, boreholesChunk)
                        .Select(l => new { BoreholeId = l.BoreholeId, RasterLogNameId = l.RasterLogNameId, Id = l.Id }),
                        la => la.NameId, ld => ld.RasterLogNameId,
                         (la, ld) => new { ld.Id, ld.BoreholeId, la.RasterLogAliasId, la.AliasOrder })
                        .GroupBy(l => new { l.BoreholeId, l.RasterLogAliasId });
                    foreach (var group in aliasedRLogSets)
                    {
                        // As for log curves, the track with the lowest AliasOrder in its borehole
                        // and alias group wins.
                        int firstIdOrder = group.OrderBy(a => a.AliasOrder).Select(r => r.Id).FirstOrDefault();
                        resultIds.Add(firstIdOrder);
                    }
                }
            }
            return new ReadOnlyCollection<int>(resultIds.Distinct().ToList());
        }

        /// <summary>
        /// Builds a new list on each call, with one NameIdItem for each author in the common
        /// context.
        /// </summary>
        public IList<NameIdItem> GetAuthorList()
        {
            IList<NameIdItem> authorList = new List<NameIdItem>();
            var allAuthors = ProjectInstance.CommonContext.Authors;
            // Only Name and Id are projected, and ToList materialises them before the items are
            // built.
            foreach (var author in allAuthors.Select(a => new { Name = a.Name, Id = a.Id }).ToList())
                authorList.Add(new NameIdItem(author.Name, author.Id));
            return authorList;
        }
    }
}
