/*
 * Validates and updates entities before a Kingdom context save. It checks that added or re-keyed
 * entities do not reuse a natural key already in storage, and recomputes fault vertex world
 * coordinates from their seismic surveys. It enforces well surface location and elevation locks
 * and rejects wells that have no location or have a negative total depth. When a well's surface
 * location moves, it shifts the well's deviation surveys. Entities are looked up first among the
 * context's tracked entries and only then in storage. Storage-only entities are wrapped, changed
 * and attached through ApplyChanges, and failures are either thrown or passed to an error handler.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.IO;
using System.Linq;
using GARRALIN.Kingdom.POCO;
using Callemex;
using Callemex.Data;
using Callemex.Data.Objects;
using Callemex.Entities.Data.Interfaces;
using Callemex.Entities.Data.Properties;
using Callemex.Entities.Files;
using Callemex.Geometry;
using DeviationSurvey = Callemex.Entities.DeviationSurvey;
using Forecast = Callemex.Entities.Forecast;
using LogData = Callemex.Entities.LogData;

namespace Callemex.Entities.Data
{
    internal static partial class KingdomContextValidator
    {
        /// <summary>
        /// Only added entities, and modified ones whose natural key changed, go to
        /// BulkSave.GetEntityIdsByNaturalKeys, which fills items. Item1 is read as a composite key
        /// string and Item2 as a stored Id. A clash is excused when the stored row with that Id is
        /// itself being modified or deleted in this context, since the save may release the key.
        /// Errors go to ValidationErrorHandler rather than being thrown here.
        /// </summary>
        internal static void ValidateNaturalKeyUniqueness<TEntity>(IObjectContext context, IEnumerable<TEntity> entities)
            where TEntity : CallemexEntity
        {
            List<Tuple<string, int, int>> items = new List<Tuple<string, int, int>>();

            BulkSave.GetEntityIdsByNaturalKeys(entities.Where(e =>
                (e.ChangeTracker.State == ObjectState.Added) ||
                ((e.ChangeTracker.State == ObjectState.Modified) && (e.IsNaturalKeyModified())))
                .ToList<CallemexEntity>(), items);

            foreach (var item in items)
            {
                // Modified matches use IsAssignableFrom, so subclasses of TEntity count, while
                // deleted matches below require exactly TEntity.
                IEnumerable<TEntity> EntitiesWithSameIdInContextModified = context.GetObjectStateEntries(EntityState.Modified)
                    .Where(e => e != null && e.IsEntityValid && e.Id == item.Item2 && typeof(TEntity).IsAssignableFrom(e.GetType())).Select(e => (TEntity)e);

                IEnumerable<TEntity> EntitiesWithSameIdInContextDeleted = context.GetObjectStateEntries(EntityState.Deleted)
                    .Where(e => e != null && e.IsEntityValid && e.Id == item.Item2 && e.GetType() == typeof(TEntity)).Select(e => (TEntity)e);

                if (!EntitiesWithSameIdInContextModified.Any() && !EntitiesWithSameIdInContextDeleted.Any())
                {
                    // There is another item is storage which has the same naturalkey as this one -> inValid!
                    // Find the entity with the same natural key to build the error
                    var entityToAlertError = entities.First(e => e.DBCompositeKeyString == item.Item1);
                    ValidationErrorHandler(entityToAlertError,
                        new DuplicatePrimaryKeyException(entityToAlertError));
                }
            }
        }

        /// <summary>
        /// Internal entry point that forwards a fault to VerifyDatabaseIntegrity.
        /// </summary>
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, Callemex.Entities.Fault entity)
        {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// The caches live for one call only, so a survey shared by many vertices of this fault is
        /// queried at most once per cache. Each segment's bounding box is updated after all of its
        /// vertices have new coordinates, so the box reflects the recomputed positions.
        /// </summary>
        private static void UpdateFaultSegment(KingdomContextWrapped context, Callemex.Entities.Fault entity)
        {
            ConcurrentDictionary<int, SeismicSurvey3D> Survey3DCache = new ConcurrentDictionary<int, SeismicSurvey3D>();
            ConcurrentDictionary<int, SeismicLine2D> Survey2DCache = new ConcurrentDictionary<int, SeismicLine2D>();

            foreach (NewFaultSegment faultSegment in entity.Surface.FaultSegments)
            {
                foreach (FaultVertex vertex in faultSegment.Vertices)
                {
                    UpdateFaultVertex(context, vertex, Survey2DCache, Survey3DCache);
                }

                entity.Surface.UpdateBoundingBox(faultSegment);
            }
        }

        /// <summary>
        /// The survey id is tried first as a 3D survey, then as a 2D line. An id found in neither
        /// throws ArgumentException, which aborts the rest of the fault update.
        /// </summary>
        private static void UpdateFaultVertex(KingdomContextWrapped context, FaultVertex vertex,
            ConcurrentDictionary<int, SeismicLine2D> Survey2DCache, ConcurrentDictionary<int, SeismicSurvey3D> Survey3DCache)
        {
            // A SurveyId below 1 counts as no survey, and such a vertex keeps its current
            // WorldCoordinates.
            if (vertex.SurveyPoint == null || vertex.SurveyPoint.SurveyId < 1)
            {
                // No attached survey, nothing to do
                return;
            }

            SeismicSurvey3D seismicSurvery3D = Survey3DCache.Keys.Contains(vertex.SurveyPoint.SurveyId)
                ? Survey3DCache[vertex.SurveyPoint.SurveyId]
                : context.SeismicSurvey3DSet.FirstOrDefault(g => g.Id == vertex.SurveyPoint.SurveyId);
            if (seismicSurvery3D != null)
            {
                Survey3DCache[vertex.SurveyPoint.SurveyId] = seismicSurvery3D;
                UpdateFaultVertexSurvey3D(seismicSurvery3D, vertex);

                // The survey is only read for its converter, so it is detached to keep it out of
                // the entities saved with the fault; the cached object is still used for later
                // vertices.
                context.Detach(seismicSurvery3D);
            }
            else
            {
                SeismicLine2D seismicLine2D = Survey2DCache.Keys.Contains(vertex.SurveyPoint.SurveyId)
                    ? Survey2DCache[vertex.SurveyPoint.SurveyId]
                    : context.SeismicLine2DSet.FirstOrDefault(g => g.Id == vertex.SurveyPoint.SurveyId);
                if (seismicLine2D != null)
                {
                    Survey2DCache[vertex.SurveyPoint.SurveyId] = seismicLine2D;
                    // A 2D line maps only the trace index; the vertex's line index plays no part
                    // here.
                    vertex.WorldCoordinates = seismicLine2D.SurveyConverter.TraceIndexToXY(vertex.SurveyPoint.TraceIndex);

                    context.Detach(seismicLine2D);
                }
                else
                {
                    throw new ArgumentException(string.Format(
                        CultureInfo.CurrentCulture,
                        Resources.InvalidFaultVertexSurveyID));
                }
            }
        }

        /// <summary>
        /// A 3D survey maps a (line, trace) pair, passed as a Point2D with X = line index and Y =
        /// trace index.
        /// </summary>
        private static void UpdateFaultVertexSurvey3D(SeismicSurvey3D seismicServery3D, FaultVertex vertex)
        {
            double lineIndex = vertex.SurveyPoint.LineIndex;
            double traceIndex = vertex.SurveyPoint.TraceIndex;
            vertex.WorldCoordinates =
                seismicServery3D.SurveyConverter.LineTraceIndexToXY(new Callemex.Geometry.Point2D(lineIndex, traceIndex));
        }

        /// <summary>
        /// A borehole that is being added or deleted skips all lock checks. Otherwise a locked well
        /// rejects the deviation survey change unless the lock flag itself is changing in this
        /// save. The stored well is then compared against the context copy.
        /// </summary>
        private static void CheckWellSurfaceLocationLockRelateIssues(KingdomContextWrapped context, DeviationSurvey entity)
        {
            Borehole parentBorehole = GetParentBorehole(context, entity);
            if (parentBorehole.ChangeTracker.State == ObjectState.Added ||
                parentBorehole.ChangeTracker.State == ObjectState.Deleted)
            {
                // it is a new Borehole (i.e. new well) 
                // ignore locking logic
                return;
            }

            Well parentWell = GetParentWell(context, parentBorehole);

            if (parentWell.SurfaceLocationLock && (!parentWell.HasSurfaceLocationLockChanged))
            {
                throw new System.InvalidOperationException(Resources.WellSurfaceLocationBeenLocked);
            }

            CheckIfWellBeingLockedDuringTheProcessOfDeviationSurveyChange(context, parentWell);
        }

        /// <summary>
        /// Context entries in every state are searched first, so a borehole that has not been saved
        /// yet is still found. Only then is storage queried. The type must match Borehole exactly,
        /// and a borehole missing from both throws WellReferenceIsRequired.
        /// </summary>
        private static Borehole GetParentBorehole(KingdomContextWrapped context, DeviationSurvey deviation)
        {
            Borehole borehole;
            var borehoeOnlyExitsInContext = context
                .GetObjectStateEntries(EntityState.Added | EntityState.Deleted | EntityState.Modified | EntityState.Unchanged)
                .Where(item => item.GetType() == typeof(Borehole) && item.Id == deviation.BoreholeId).FirstOrDefault() as Borehole;
            if (borehoeOnlyExitsInContext != null)
            {
                borehole = borehoeOnlyExitsInContext;
            }
            else
            {
                borehole = context.Context.BoreholeSet.Where((b) => b.Id == deviation.BoreholeId).FirstOrDefault();
                if (borehole == null)
                {
                    throw new System.InvalidOperationException(Resources.WellReferenceIsRequired);
                }
            }
            return borehole;
        }

        /// <summary>
        /// Same lookup order as GetParentBorehole, keyed by the borehole's WellId and throwing the
        /// same message when no well is found.
        /// </summary>
        private static Well GetParentWell(KingdomContextWrapped context, Borehole borehole)
        {
            Well well;
            var wellOnlyExistsInContext = context
                .GetObjectStateEntries(EntityState.Added | EntityState.Deleted | EntityState.Modified | EntityState.Unchanged)
                .Where(item => item.GetType() == typeof(Well) && item.Id == borehole.WellId).FirstOrDefault() as Well;
            if (wellOnlyExistsInContext != null)
            {
                well = wellOnlyExistsInContext;
            }
            else
            {
                well = context.Context.WellSet.Where(w => w.Id == borehole.WellId).FirstOrDefault();
                if (well == null)
                {
                    throw new System.InvalidOperationException(Resources.WellReferenceIsRequired);
                }
            }
            return well;
        }

        /// <summary>
        /// The stored well is read through a no-tracking query so the tracked well is not replaced.
        /// The change is refused when storage shows the surface location locked while the context
        /// well reports it was not originally locked.
        /// </summary>
        private static void CheckIfWellBeingLockedDuringTheProcessOfDeviationSurveyChange(KingdomContextWrapped context, Well well)
        {
            var wells = context.WellSet.Where(b => b.Id == well.Id);
            wells.SetObjectQueryNoTrackingOld();
            var wellOriginal = wells.FirstOrDefault();
            if (wellOriginal != null && wellOriginal.SurfaceLocationLock && !well.IsSurfaceLocationOriginallylocked())
            {
                throw new System.InvalidOperationException(Resources.WellSurfaceLocationBeenLocked);
            }
        }


        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, Forecast entity)
        {
            VerifyDatabaseIntegrity(context, entity);
        }

        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, LogData entity)
        {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// A well passes with a full projected pair or a full geographic pair. For example,
        /// SurfaceLocX set with SurfaceLocY null and no latitude/longitude is reported. Problems go
        /// to errorHandler instead of being thrown.
        /// </summary>
        internal static void CheckWellHasLocation(this Well well, System.Action<CallemexEntity, Exception> errorHandler)
        {
            if ((well.SurfaceLocX.HasValue && well.SurfaceLocY.HasValue) || (well.Longitude.HasValue && well.Latitude.HasValue))
            {
                return;
            }

            // A modified well whose tracked original values include LoadFormat is exempt from the
            // location rule.
            if ((well.ChangeTracker.State == ObjectState.Modified) && (well.ChangeTracker.OriginalValues.ContainsKey("LoadFormat")))
            {
                // It comes from a database upgrade, and will be given a concrete location later
                return;
            }

            errorHandler(well, new InvalidDataException(Callemex.Entities.Properties.Resources.WellMustHaveSurfaceLocation));
        }

        internal static void CheckWellTotalDepth(this Well entity, System.Action<CallemexEntity, Exception> errorHandler)
        {
            // The Callemex null value is tested first so "no data" is not reported as negative;
            // zero passes.
            if (Callemex.Converter.IsCallemexNull(entity.TotalDepth))
                return;  // Test for "No data"
            if (entity.TotalDepth < 0)
                errorHandler(entity, new InvalidDataException(Resources.NegativeTotalDepth));
        }

        /// <summary>
        /// Returns at once when either surface coordinate is missing or holds the Callemex null
        /// value. Deviation surveys are shifted only when SurfaceLocationChanged reports a move.
        /// </summary>
        internal static void MoveAllDeviationSurveiesIfSurfaceLocationChanged(KingdomContextWrapped context, Well well)
        {
            if (!well.SurfaceLocX.HasValue || Callemex.Converter.IsCallemexNull((double)well.SurfaceLocX.Value) ||
               !well.SurfaceLocY.HasValue || Callemex.Converter.IsCallemexNull((double)well.SurfaceLocY.Value))
            {
                // New deviation survey request the surface location as null
                // Current codes (Jun 2017) do not update surface location whenever a new 
                //    deviation survey is loaded into KD.
                // Hence return directly 
                return;
            }

            if (well.SurfaceLocationChanged())
            {
                ChangeAllDeviationSurveiesIfAny(context, well);
            }

            // KingdomContext tries to reference entity if the state of entity is unchanged even it has been changed due to the
            // change of Borehole parent. Change all deviation surveys to ensure the attachement is updated before further
            // action.
            foreach (DeviationSurvey deviationSurvey in context.GetObjectStateEntries(EntityState.Unchanged | EntityState.Added)
                .Where(e => e != null).OfType<DeviationSurvey>().ToList().Where(b => b.ChangeTracker.State == ObjectState.Modified))
            {
                context.ChangeObjectState(deviationSurvey, EntityState.Modified);
            }
        }

        /// <summary>
        /// Boreholes of the well that are tracked in the context are handled in place. Boreholes
        /// that exist only in storage are wrapped in new Borehole entities, have their surveys
        /// shifted, and are attached with ApplyChanges. The id list stops a borehole present in
        /// both from being processed twice.
        /// </summary>
        private static void ChangeAllDeviationSurveiesIfAny(KingdomContextWrapped context, Well well)
        {
            var location = new Point2D((double)well.SurfaceLocX.Value, (double)well.SurfaceLocY.Value);
            List<Borehole> modifediedBoreholes = context.SdkContext.GetObjectStateEntries<Borehole>(ObjectState.Unchanged | ObjectState.Added | ObjectState.Modified).Where(d => d.WellId == well.Id).ToList();
            foreach (Borehole borehole in modifediedBoreholes)
            {
                ShiftDeviationSurveys(context, borehole, location);
            }
            List<int> boreholeIds = modifediedBoreholes.Select<Borehole, int>(e => e.Id).ToList();

            foreach (GARRALIN.Kingdom.POCO.Borehole borehole in context.PocoContext.BoreholeSet.Where(b => b.WellId == well.Id))
            {
                if (!boreholeIds.Contains(borehole.Id))
                {
                    Borehole borhehoeEntity = new Borehole(borehole);
                    ShiftDeviationSurveys(context, borhehoeEntity, location);
                    context.ApplyChanges(borhehoeEntity);
                }
            }
        }

        /// <summary>
        /// Same two-pass pattern one level down: tracked surveys of the borehole are shifted in
        /// place, and storage-only surveys are wrapped, shifted and attached. Tracked ids exclude
        /// duplicates.
        /// </summary>
        private static void ShiftDeviationSurveys(KingdomContextWrapped context, Borehole borehole, Point2D location)
        {
            List<DeviationSurvey> modifediedDeviationSurveys = context.SdkContext.GetObjectStateEntries<DeviationSurvey>(ObjectState.Unchanged | ObjectState.Added | ObjectState.Modified).Where(d => d.BoreholeId == borehole.Id).ToList();
            foreach (DeviationSurvey deviationSurvey in modifediedDeviationSurveys)
            {
                ShiftDeviationSurvey(context, deviationSurvey, location);
            }
            List<int> deviationSurveyIds = modifediedDeviationSurveys.Select<DeviationSurvey, int>(e => e.Id).ToList();

            foreach (GARRALIN.Kingdom.POCO.DeviationSurvey deviationSurvey in context.PocoContext.DeviationSurveySet.Where(d => d.BoreholeId == borehole.Id))
            {
                if (!deviationSurveyIds.Contains(deviationSurvey.Id))
                {
                    DeviationSurvey deviationSurveyEntity = new DeviationSurvey(deviationSurvey);
                    ShiftDeviationSurvey(context, deviationSurveyEntity, location);
                    context.ApplyChanges(deviationSurveyEntity);
                }
            }
        }

        /// <summary>
        /// StartTracking runs before any edit so the shift is recorded as a change. Surveys of
        /// primary type TVDXY, or with no primary type but flagged NeedUpdateROCData, are rebuilt
        /// from their MD, inclination, azimuth and original offset and azimuth arrays at the new
        /// location. All others are moved with UpdateLocationNoLockCheck, which does not test the
        /// lock. SyncData then runs on every survey.
        /// </summary>
        private static void ShiftDeviationSurvey(KingdomContextWrapped context, DeviationSurvey deviationSurvey, Point2D location)
        {
            deviationSurvey.StartTracking();
            if ((!deviationSurvey.DeviationSurveyPrimaryType.HasValue && deviationSurvey.NeedUpdateROCData) ||
                (deviationSurvey.DeviationSurveyPrimaryType == (int)DeviationSurveyPrimaryType.TVDXY))
            {
#pragma warning disable 618
                deviationSurvey.SetUsingArrays(location,
                    (float?)deviationSurvey.MagneticNorthDeclination,
                    (Point2D b) =>
                    {
                        // A survey not flagged IsNotGridNorthFormat needs no convergence
                        // correction, so 0 is returned. Only the other surveys require
                        // GetGridConvergenceAngle and throw if it is unset.
                        if (!deviationSurvey.IsNotGridNorthFormat)
                        {
                            return new double?(0);
                        }

                        if (context.GetGridConvergenceAngle == null)
                        {
                            throw new InvalidOperationException(Resources.GetGridConvergenceAngleFunctionNotDefined);
                        }

                        return context.GetGridConvergenceAngle(b);
                    },
                    deviationSurvey.MD.ToArray<float>(),
                    deviationSurvey.Inclination.ToArray<float>(),
                    deviationSurvey.Azimuth.ToArray<float>(),
                    deviationSurvey.OrigDX.ToArray<double>(),
                    deviationSurvey.OrigDY.ToArray<double>(),
                    deviationSurvey.OrigAzimuth.ToArray<float>());
#pragma warning restore 618
            }
            else
            {
                deviationSurvey.UpdateLocationNoLockCheck(location.X, location.Y);
            }

            ((ICallemexEntitiesWithPackedData)deviationSurvey).SyncData();
        }

        /// <summary>
        /// The stored well is read with AsNoTracking, and a well not yet in storage passes. Surface
        /// location is checked before elevation, so when both fail, the surface location message is
        /// the one thrown.
        /// </summary>
        private static void CheckIfWellBeingLockedDuringTheProcess(KingdomContextWrapped context, Well wellInContext)
        {
            // Wrapping the stored row in a Well lets the lock checks below read the same members
            // from both copies.
            var wellFromDb = context.PocoContext.WellSet.AsNoTracking().Where(b => b.Id == wellInContext.Id).FirstOrDefault();

            if (wellFromDb == null)
                return;

            var wellLoadedFromDatabase = new Well(wellFromDb);
            if (IsSurfaceLocationLockedDuringTheProcess(wellInContext, wellLoadedFromDatabase))
            {
                throw new System.InvalidOperationException(Resources.WellSurfaceLocationBeenLocked);
            }

            if (IsElevationLockedDuringTheProcess(wellInContext, wellLoadedFromDatabase))
            {
                throw new System.InvalidOperationException(Resources.WellElevationBeenLocked);
            }
        }

        /// <summary>
        /// True only when storage has the lock set, the context is not changing the lock flag, and
        /// the location has changed. For example, stored lock true, flag untouched and X moved
        /// gives true; the same move made while unlocking in the same save gives false.
        /// </summary>
        internal static bool IsSurfaceLocationLockedDuringTheProcess(Well wellInContext, Well wellLoadedFromDatabase)
        {
            return wellLoadedFromDatabase.SurfaceLocationLock &&
                !wellInContext.HasSurfaceLocationLockChanged && (wellInContext.IsSurfaceLocationHasChanged());
        }

        /// <summary>
        /// Same rule as the surface location check, applied to the elevation lock and elevation
        /// changes.
        /// </summary>
        internal static bool IsElevationLockedDuringTheProcess(Well wellInContext, Well wellLoadedFromDatabase)
        {
            return wellLoadedFromDatabase.ElevationLock && !wellInContext.HasElevationLockChanged && wellInContext.IsElevationHasChanged();
        }
    }
}
