/*
 * Part of the Kingdom class that reads wells and boreholes from the project context and turns them
 * into lists, audit links and bottom-hole points. Wells are fetched for well or borehole ids in
 * chunks, a well-subset SQL query is run through a bulk-save object, and a borehole list item is
 * built whose children are marked selected from well visibility. Bottom locations are chosen per
 * borehole: deviated ones use the last station of the active deviation survey, and vertical ones
 * use the well surface X/Y with the borehole bottom depth. XY points can then be projected to
 * latitude/longitude, with NaN marking any point that cannot be located.
 */
namespace Callemex
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Linq.Expressions;

    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;

    using Callemex.Bulk;
    using Callemex.Collections;
    using Callemex.Data;
    using Callemex.Data.Objects;
    using Callemex.Entities;
    using Callemex.Entities.Data;
    using Callemex.Geometry;
    using Callemex.IO;
    using Callemex.ServiceModel.Contracts.Service;

    using ActiveDeviation = Callemex.Entities.ActiveDeviation;
    using Audit = Callemex.Data.Objects.Audit;
    using Borehole = Callemex.Entities.Borehole;
    using DeviationSurvey = Callemex.Entities.DeviationSurvey;
    using Kingdom_Borehole = GARRALIN.Kingdom.POCO.Borehole;
    using Kingdom_DeviationSurvey = GARRALIN.Kingdom.POCO.DeviationSurvey;
    using Kingdom_Well = GARRALIN.Kingdom.POCO.Well;
    using VendorKey = Callemex.Entities.VendorKey;
    using Well = Callemex.Entities.Well;
    using GARRALIN.KingdomProjectInfo;
    using System.Data.Linq;

    public partial class Kingdom : IKingdom, IDisposable, IKingdomInternal
    {
        #region well and borehole methods

        //this will find the well id or borehole ids provided and give back a list of wells

        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        internal List<Well> GetBoreholesActiveDeviationSurvey(List<int> wellOrBoreholeIdList,
                                                              Expression<Func<Borehole, int>> projection)
        {
            // The projection picks which integer property of a borehole is matched against the
            // ids, so the same method serves both well ids and borehole ids.
            var returnValue = new List<Well>();

            // Each chunk of at most __defaultMaxChunkSize ids becomes one WhereIn query, so the
            // size of any single query is bounded no matter how long the id list is.
            foreach (var wellsFromChunk in wellOrBoreholeIdList.BreakIntoChunks(__defaultMaxChunkSize))
            {
                var whereQuery = Context.BoreholeSet.WhereIn(projection, wellsFromChunk);
                // The borehole, its well, deviation surveys, active deviations, lease name and
                // operator are all read in one query, but only the well is kept in the result.
                var enumerable = (from b in whereQuery select new { b, b.Well, b.DeviationSurveys, b.ActiveDeviations, b.LeaseName, b.Operator }).ToList();
                // Distinct keeps a well once when several boreholes in the same chunk belong to
                // it.
                returnValue.AddRange(enumerable.Select(b => b.Well).Distinct());
            }

            return returnValue;
        }

        internal Collection<int> RunWellSubSetSqlQuery(string tksQuery)
        {
            using (Callemex.Bulk.BulkSave bulkSave = GetBulkSaveObject())
            {
                // The query's token is replaced with the bulk-save object's prefix before it runs;
                // the bulk-save object is disposed once the ids have been read.
                string query = Callemex.Bulk.BulkSave.ChangeTksQueryFromTksTokenToPrepend(tksQuery, bulkSave._prepend);
                return Callemex.Bulk.BulkSave.GetWellSubSetIds(bulkSave.RunSqlQuery(query));
            }
        }

        #endregion well and borehole methods

        #region GetBoreholeList

        /// <summary>
        /// Gets the list of boreholes, with display names built from the well, lease and operator details.
        /// </summary>
        /// <returns>The collection of boreholes</returns>
        public CallemexListItem GetBoreholeList()
        {
            // Defaults to returning only boreholes whose wells are visible.
            return GetBoreholeList(true);
        }

        /// <summary>
        /// Gets the list of boreholes, with display names built from the well, lease and operator details.
        /// </summary>
        /// <param name="visibleBoreholesOnly">If you want all boreholes then pass in false.</param>
        /// <returns>The collection of boreholes</returns>
        public CallemexListItem GetBoreholeList(bool visibleBoreholesOnly)
        {
            // Only boreholes attached to a well are read, and ToList runs the query once so that
            // both branches below loop over the same in-memory rows.
            var enumerableQuery = Context.PocoContext.BoreholeSet.Where(b => b.Well != null).Select(
                b =>
                new
                    {
                        b.Id,
                        b.WellId,
                        b.Uwi,
                        Name = b.Well.Name,
                        WellNumber = b.Well.WellNumber,
                        BoreholeName = b.Name,
                        OperatorName = b.Operator.Name,
                        OperatorAbbr = b.Operator.Abbreviation,
                        LeaseName = b.LeaseName.Name,
                        LeaseAbbr = b.LeaseName.Abbreviation,
                        b.SymbolId
                    }).ToList();
            
            List<int> visible = null;

            // Taken when all boreholes are asked for or no well visibility is set; every borehole
            // is returned, and visibility only decides which ones are marked selected.
            if (!visibleBoreholesOnly || !IsWellVisibilitySet())

            #region Display

            {
                var returnItem = new CallemexListItem(CallemexListItemType.Borehole);
                
                if (IsWellVisibilitySet())
                {
                    visible = VisibleWellIds.ToList();
                }

                bool isSelected = true;

                foreach (var enumerable in enumerableQuery)
                {
                    // isSelected starts true and is recomputed only when the visible list has
                    // entries, so with an empty list every child stays selected. BinarySearch
                    // expects the visible well ids sorted ascending; a non-negative index means
                    // the well was found.
                    if (visible != null && visible.Count > 0)
                    {
                        isSelected = visible.BinarySearch(enumerable.WellId) > -1;
                    }

                    returnItem.AddChild(
                        new CallemexListItem
                            {
                                Id = enumerable.Id,
                                Name =
                                    Borehole.GetDisplayName(
                                        enumerable.Name,
                                        enumerable.WellNumber,
                                        enumerable.Uwi,
                                        enumerable.LeaseName,
                                        enumerable.OperatorName,
                                        enumerable.BoreholeName,
                                        enumerable.LeaseAbbr,
                                        enumerable.OperatorAbbr),
                                IsSelected = isSelected,
                                SymbolId = enumerable.SymbolId == null ? 0 : enumerable.SymbolId.Value
                            });
                }

                return returnItem;
            }

            #endregion Display

            // Reached only when visible boreholes are asked for and visibility is set: a borehole
            // is added only if its well id is in the visible list, and every child added is marked
            // selected.
            visible = VisibleWellIds.ToList();

            var item = new CallemexListItem(CallemexListItemType.Borehole, visible.Count());

            foreach (var enumerable in enumerableQuery)
            {
                if (visible.BinarySearch(enumerable.WellId) > -1)
                {
                    item.AddChild(
                        new CallemexListItem
                        {
                            Id = enumerable.Id,
                            Name =
                                Borehole.GetDisplayName(
                                    enumerable.Name,
                                    enumerable.WellNumber,
                                    enumerable.Uwi,
                                    enumerable.LeaseName,
                                    enumerable.OperatorName,
                                    enumerable.BoreholeName,
                                    enumerable.LeaseAbbr,
                                    enumerable.OperatorAbbr),
                            IsSelected = true,
                            SymbolId = enumerable.SymbolId == null ? 0 : enumerable.SymbolId.Value
                        });
                }
            }

            return item;
        }

        #endregion GetBoreholeList

        #region Audit

        /// <summary>
        /// Loads the audit object solely on the entity guid and Id and the static Audit.VendorId 
        /// </summary>
        /// <param name="entity">Entity with the AuditElement property.</param>
        /// <returns>Entity with the AuditElement property.</returns>
        public ICallemexEntity LoadAudit(ICallemexEntity entity)
        {
            // A null entity gives null back without any lookup.
            if (entity == null)
            {
                return null;
            }

            if (entity != null)
            {
                int id = entity.Id;
                string guid = entity.TableGuid();
                // The first vendor key matching the audit vendor id, the entity's table guid and
                // the entity id is used.
                VendorKey key =
                    Get<VendorKey>(v => v.VendorId == Audit.VendorId && v.TypeIid == guid && v.ObjectId == id).
                        FirstOrDefault();
                // With no matching key the entity is returned unchanged; with one, the cast
                // requires the entity to implement IEntityAudit, and otherwise an
                // InvalidCastException is thrown.
                if (key.IsNotNull())
                {
                    ((IEntityAudit)entity).Audit = new Audit(key.VKey);
                }
            }

            return entity;
        }

        #endregion Audit

        #region geometry

        /// <summary>
        /// Every id gets an entry, so callers can look up every requested id; a borehole with no
        /// computable location maps to an all-NaN point. Because Dictionary.Add is used, a repeated
        /// id throws ArgumentException.
        /// </summary>
        public Dictionary<int, Point3D> GetBoreholeBottomLocationInXY(Collection<int> boreholeIds)
        {
            var retVal = new Dictionary<int, Point3D>();

            if (boreholeIds == null || boreholeIds.Count < 1)
            {
                return retVal;
            }

            foreach (int i in boreholeIds)
            {
                Point3D? bbl;
                // The deviated check decides the method: the survey's last station or the well's
                // surface position.
                if (IsDeviatedBorehole(i))
                {
                    bbl = GetDeviatedBoreholeBottomLocation(i);
                }
                else
                {
                    bbl = GetVerticalBoreholeBottomLocation(i);
                }

                if (bbl.HasValue)
                {
                    retVal.Add(i, bbl.Value);
                }
                else
                {
                    retVal.Add(i, new Point3D { X = double.NaN, Y = double.NaN, Z = double.NaN });
                }
            }

            return retVal;
        }

        public Dictionary<int, Point3D> 
            GetBoreholeBottomLocationInLatLong(
                Dictionary<int, Point3D> bottomLocationsInXY,
                Callemex.ServiceModel.Contracts.Service.IProjectionService projectionService)
        {
            var retVal = new Dictionary<int, Point3D>();

            // An empty result comes back when there are no points, no projection service, or no
            // coordinate system defined for the project.
            if (bottomLocationsInXY == null || bottomLocationsInXY.Count < 1 || projectionService.IsNull() || ProjectInstance.GetCoordinateConvert(projectionService).ProjectionManager.IsCoordinateSystemDefined == false)
            {
                 return retVal;
            }

            var xyDictionary = new Dictionary<int, Point2D>();

            foreach (var kvp in bottomLocationsInXY)
            {
                // Points with NaN X or Y are kept out of the projection call and passed through as
                // all-NaN points.
                if (double.IsNaN(kvp.Value.X) || double.IsNaN(kvp.Value.Y))
                {
                    retVal.Add(kvp.Key, new Point3D { X = double.NaN, Y = double.NaN, Z = double.NaN });
                    continue;
                }

                xyDictionary.Add(kvp.Key, new Point2D { X = kvp.Value.X, Y = kvp.Value.Y });
            }

            // All valid points are projected in one batch, and the results come back in the same
            // order as the values of xyDictionary.
            var results = ProjectInstance.GetCoordinateConvert(projectionService).ProjectionManager.ProjectXYToLatLong(new Collection<Point2D>(xyDictionary.Select(x => x.Value).ToList()));

            int counter = 0;

            // counter pairs each key with its result by position, which relies on xyDictionary
            // enumerating in the same order as in the Select above, with no change in between. Z
            // is copied unprojected from the input: for input {5:(100,200,30), 7:(NaN,NaN,NaN)},
            // id 7 stays NaN and id 5 gets the projected X/Y with Z 30.
            foreach (var kvp in xyDictionary)
            {
                retVal.Add(kvp.Key, new Point3D{X = results[counter].X, Y = results[counter].Y, Z = bottomLocationsInXY[kvp.Key].Z});
                counter++;
            }

            return retVal;
        }

        public Point3D? GetBoreholeBottomLocation(int boreholeId)
        {
            if (IsDeviatedBorehole(boreholeId) == false)
            {
                return GetVerticalBoreholeBottomLocation(boreholeId);
            }

            return GetDeviatedBoreholeBottomLocation(boreholeId);
        }

        public Point3D? GetVerticalBoreholeBottomLocation(int boreholeId)
        {
            // Deviated boreholes give null here; their location comes from the deviation survey
            // instead.
            if (IsDeviatedBorehole(boreholeId))
            {
                return null;
            }

            var kBoreholeFromSet =
                Context.PocoContext.BoreholeSet.Where(b => b.Id == boreholeId).FirstOrDefault<Kingdom_Borehole>();
            if (kBoreholeFromSet == null) { return null; }

            // The well is looked up separately by the borehole's WellId, because the static
            // overload needs both the borehole and its well.
            var kWellFromSet = Context.PocoContext.WellSet.Where(w => w.Id == kBoreholeFromSet.WellId).FirstOrDefault<Kingdom_Well>();

            return GetVerticalBoreholeBottomLocation(
                kBoreholeFromSet.GetOrCreateEntity<Borehole>(),
                kWellFromSet.GetOrCreateEntity<Well>());
        }

        internal static Point3D? GetVerticalBoreholeBottomLocation(Borehole borehole, Well well)
        {
            if (borehole == null || well == null)
            {
                return null;
            }

            // A point is built if either surface coordinate is present, and any missing value
            // becomes NaN: SurfaceLocX 1000, SurfaceLocY null and BottomDepth 2500 give (1000,
            // NaN, 2500). With neither coordinate present the result is null.
            if (well.SurfaceLocX.HasValue || well.SurfaceLocY.HasValue)
            {
                double surfaceX = well.SurfaceLocX.HasValue ? well.SurfaceLocX.Value : double.NaN;
                double surfaceY = well.SurfaceLocY.HasValue ? well.SurfaceLocY.Value : double.NaN;
                double bottomDepth = borehole.BottomDepth.HasValue ? borehole.BottomDepth.Value : double.NaN;

                return new Point3D(surfaceX, surfaceY, bottomDepth);
            }

            return null;
        }

        internal Point3D? GetDeviatedBoreholeBottomLocation(int boreholeId)
        {
            // Uses the survey of the first active deviation found for the borehole; with none,
            // there is no bottom location.
            DeviationSurvey wellPath =
                Get<ActiveDeviation, DeviationSurvey>(
                    new ActiveDeviation(),
                    a => a.DeviationSurvey,
                    a => a.BoreholeId == boreholeId).FirstOrDefault();

            if (wellPath == null)
            {
                return null;
            }

            return GetDeviatedBoreholeBottomLocation(wellPath);
        }

        internal static Point3D? GetDeviatedBoreholeBottomLocation(DeviationSurvey wellPath)
        {
            ReadOnlyCollection<Point2D> locations = wellPath.Location;
            ReadOnlyCollection<float> tvds = wellPath.TVD;

            // Location points and TVD values are paired by index, so both lists must be the same
            // length and non-empty.
            if (locations.Count != tvds.Count || locations.Count == 0)
            {
                return null;
            }

            // The bottom is the last station: with three stations, index 2 supplies X and Y, and
            // its TVD value becomes Z.
            int endOfArray = (locations.Count - 1);

            return
                new Point3D
                    (locations[endOfArray].X, locations[endOfArray].Y, tvds[endOfArray]);
        }

        #endregion geometry
    }
}
