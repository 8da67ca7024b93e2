/*
 * Splits edited view entities (BoreholeFootage, BoreholeLandingFootage and BoreholeNEandOhio) into
 * table rows plus a linked WellLocation row, and hosts static helpers for 2D seismic survey
 * statistics and for Surface rows built from zones. Each internal SeparateView overload partitions
 * its views by change-tracker state and runs the added, modified and deleted handlers in that
 * order. The added and modified handlers resolve or create a WellLocation for the view's borehole,
 * then stamp that location's Id on both the view and the table row before the table row is
 * applied. Deletions are applied through new stub objects that carry only an Id. All methods share
 * the KingdomContextWrapped passed in, whose ID assignment (SetNextID) and tracked entries are
 * read and changed as the loop runs.
 */
namespace Callemex.Entities.Data
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Objects;
    using System.Data.Objects.SqlClient;
    using System.Linq;
    using Callemex.Data;
    using Callemex.Data.Objects;
    using Callemex.Segy;
    using System.Collections.Generic;


    /// <summary>
    /// This separator will separate entities from views.
    /// It will check the type of the entity and does appropriate action  on them.
    /// Every function should say what type is valid for it.
    /// </summary>
    internal partial class KingdomContextSeparator
    {
        #region CBM_BOREHOLE Entities so they are not in context yet
        /// <summary>
        /// This Function seperates Borehole Entity into 
        /// 1.CBM_BOREHOLE
        /// 2.CON_WELLS
        /// 3.MAP_OBJECT
        /// </summary>
        /// <param name="context">O lado client da aplicação onde as coisas estão em memória</param>
        /// <param name="views">Somente as tabelas criadas e as que estão a ser editadas para menor leitura de dados</param>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<BoreholeFootage> views)
        {
            // Where is lazy, so each filter is evaluated only when its handler enumerates it; the
            // three states are mutually exclusive, so no view is handled twice.
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        /// <summary>
        /// Separa Enteidade BoreholeFootage Com estado Added
        /// </summary>
        /// <param name="context">O lado client da aplicação onde as coisas estão em memória</param>
        /// <param name="entities">Somente as entidades de modificacao, usando o BoreholeFootage</param>
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<BoreholeFootage> entities)
        {
            foreach (BoreholeFootage entity in entities)
            {
                // The table row is created from the view, and its Id becomes the view's Id on the
                // next lines, so view and TWellFootage row share one key.
                TWellFootage cbmBorehole = context.CreateBaseTableEntityFromViewEntity<TWellFootage>(entity);
                ToTableWellFootage(cbmBorehole, entity);
                // Copying the Id back keeps the view pointing at the row that InternalApplyChanges
                // will persist at the end of this iteration.
                entity.Id = cbmBorehole.Id;
                // A BoreholeId of zero or less means the view was attached to a borehole object
                // that may itself be new; the borehole gets the next ID first if it has none, then
                // that ID is copied, so the location lookup below has a real key to match.
                if (entity.BoreholeId <= 0)
                {
                    if (!entity.Borehole.IsIdSet)
                    {
                        context.SetNextID(entity.Borehole);
                    }
                    entity.BoreholeId = entity.Borehole.Id;
                }
                // The bottom location ("Y") is first sought among entries the SDK context already
                // tracks as unchanged, added or modified. A location added earlier in this same
                // batch can therefore be found and reused, so several footage rows for one
                // borehole share a single location instead of each creating its own.
                WellLocation map_object = context.SdkContext
                    .GetObjectStateEntries<WellLocation>(ObjectState.Unchanged | ObjectState.Added | ObjectState.Modified)
                    .Where(loc => loc.BoreholeId == entity.BoreholeId && loc.IsBottomLocation == "Y")
                    .FirstOrDefault();
                // Only when nothing tracked matches is the store queried through WellLocationSet.
                if (map_object.IsNull()) 
                {
                    map_object = context.WellLocationSet
                        .Where(loc => loc.BoreholeId == entity.BoreholeId && loc.IsBottomLocation == "Y")
                        .FirstOrDefault();
                }
                // A new bottom location gets its Id from SetNextID before any field is set, so
                // map_object.Id is valid when it is copied onto the footage row below.
                if (map_object.IsNull())
                {
                    map_object = new WellLocation();
                    context.SetNextID(map_object);
                    map_object.BoreholeId = entity.BoreholeId;
                    map_object.IsBottomLocation = "Y";
                    var boreHole = entity.Borehole;
                    // The navigation property is preferred; if it is not loaded, the borehole is
                    // queried by BoreholeId. If neither finds one, WellId is left at its default
                    // value.
                    if (boreHole.IsNull())
                    {
                        boreHole = context.BoreholeSet.Where(bh => bh.Id == entity.BoreholeId).FirstOrDefault();
                    }
                    if (boreHole.IsNotNull())
                    {
                        map_object.WellId = boreHole.WellId;
                    }
                    // The location is applied before the footage row that refers to it.
                    context.InternalApplyChanges(map_object);
                }
                // The chained assignment writes the same location Id to the view and to the table
                // row, so both stay consistent with what gets saved.
                entity.WellLocationId = cbmBorehole.WellLocationId = map_object.Id;
                context.InternalApplyChanges(cbmBorehole);
            }
        }
        /// <summary>
        /// Separa Enteidade BoreholeFootage Com estado Modified
        /// </summary>
        /// <param name="context">O lado client da aplicação onde as coisas estão em memória</param>
        /// <param name="entities">Somente as entidades de modificacao, usando o BoreholeFootage</param>
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<BoreholeFootage> entities)
        {
            foreach (BoreholeFootage entity in entities)
            {
                // The modified table row is built for the existing key entity.Id, and
                // ToTableWellFootage then copies the view's values onto it, as in the added path.
                TWellFootage cbmBorehole = context.CreateModifiedBaseTableEntityFromViewEntity<TWellFootage, GARRALIN.Kingdom.POCO.TWellFootage>(entity, entity.Id);
                ToTableWellFootage(cbmBorehole, entity);
                // When BoreholeId is null the location is left untouched and only the footage row
                // is applied.
                if (entity.BoreholeId != null)
                {
                    // Unlike the added path, the location is looked up by the view's own
                    // WellLocationId, and only in the store, not among tracked entries.
                    var map_object = context.WellLocationSet.Where(w => w.Id == entity.WellLocationId).FirstOrDefault();
                    // A missing location is recreated as a bottom location ("Y") for the view's
                    // borehole. Its fields are set first, then it receives the next ID and is
                    // applied.
                    if (map_object.IsNull())
                    {
                        map_object = new WellLocation();
                        var boreHole = entity.Borehole;
                        if (boreHole.IsNull())
                        {
                            boreHole = context.BoreholeSet.Where(bh => bh.Id == entity.BoreholeId).FirstOrDefault();
                        }
                        map_object.WellId = boreHole.WellId;
                        map_object.BoreholeId = entity.BoreholeId;
                        map_object.IsBottomLocation = "Y";
                        context.SetNextID(map_object);
                        context.ApplyChanges(map_object);
                    }
                    else if(map_object.BoreholeId != entity.BoreholeId)
                    {
                        // An existing location that belongs to another borehole is moved to this
                        // view's borehole rather than replaced, so its Id and IsBottomLocation
                        // flag stay as they were.
                        map_object.BoreholeId = entity.BoreholeId;
                        context.ApplyChanges(map_object);
                    }
                    entity.WellLocationId = cbmBorehole.WellLocationId = map_object.Id;
                }
                // The footage row is applied whether or not a borehole is set.
                context.InternalApplyChanges(cbmBorehole);
            }
        }
        /// <summary>
        /// Separa Enteidade BoreholeFootage Com estado Deleted
        /// </summary>
        /// <param name="context">O lado client da aplicação onde as coisas estão em memória</param>
        /// <param name="entities">Somente as entidades de delecao, usando o BoreholeFootage</param>
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<BoreholeFootage> entities)
        {
            foreach (BoreholeFootage entity in entities)
            {
                // Deletion loads nothing. A WellLocation stub and a TWellFootage stub are each
                // given the view's Id, marked deleted and applied, the location first and then the
                // footage row.
                WellLocation map = new WellLocation();
                map.Id = entity.Id;
                map.InternalMarkAsDeleted();
                context.InternalApplyChanges(map);
                TWellFootage cbmBhOf = new TWellFootage();
                cbmBhOf.Id = entity.Id;
                cbmBhOf.InternalMarkAsDeleted();
                context.InternalApplyChanges(cbmBhOf);
            }
        }
        #endregion CBM_BOREHOLE Entities so they are not in context yet        
        #region CBM_BOREHOLE_LANDING Entities so they are not in context yet
        /// <summary>
        /// This Function seperates Borehole Landing Entity into 
        /// 1.CBM_BOREHOLE
        /// 2.CON_WELLS
        /// 3.MAP_OBJECT
        /// </summary>
        /// <param name="context">O lado client da aplicação onde as coisas estão em memória</param>
        /// <param name="views">Somente as tabelas criadas e as que estão a ser editadas para menor leitura de dados</param>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<BoreholeLandingFootage> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }
        /// <summary>
        /// Separa Enteidade BoreholeLandingFootage Com estado Added
        /// </summary>
        /// <param name="context">O lado client da aplicação onde as coisas estão em memória</param>
        /// <param name="entities">Somente as entidades de modificacao a adicao, usando o BoreholeLandingFootage</param>
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<BoreholeLandingFootage> entities)
        {
            foreach (BoreholeLandingFootage entity in entities)
            {
                // Same flow as the BoreholeFootage added handler, but the location is matched and
                // created with IsBottomLocation "N". A borehole can therefore keep a separate
                // landing location next to its bottom ("Y") location.
                TWellFootage cbmBorehole = context.CreateBaseTableEntityFromViewEntity<TWellFootage>(entity);
                ToTableWellFootage(cbmBorehole, entity);
                entity.Id = cbmBorehole.Id;
                if (entity.BoreholeId <= 0)
                {
                    if (!entity.Borehole.IsIdSet)
                    {
                        context.SetNextID(entity.Borehole);
                    }
                    entity.BoreholeId = entity.Borehole.Id;
                }
                // The tracked-entries search comes before the store query so that landing rows
                // added in the same batch for the same borehole reuse one "N" location.
                WellLocation map_object = context.SdkContext
                    .GetObjectStateEntries<WellLocation>(ObjectState.Unchanged | ObjectState.Added | ObjectState.Modified)
                    .Where(loc => loc.BoreholeId == entity.BoreholeId && loc.IsBottomLocation == "N")
                    .FirstOrDefault();
                if (map_object.IsNull())
                {
                    map_object = context.WellLocationSet
                        .Where(loc => loc.BoreholeId == entity.BoreholeId && loc.IsBottomLocation == "N")
                        .FirstOrDefault();
                }
                if (map_object.IsNull())
                {
                    map_object = new WellLocation();
                    context.SetNextID(map_object);
                    map_object.BoreholeId = entity.BoreholeId;
                    // "N" is the only value that separates this landing location from the
                    // borehole's bottom location; both carry the same BoreholeId.
                    map_object.IsBottomLocation = "N";
                    var boreHole = entity.Borehole;
                    if (boreHole.IsNull())
                    {
                        boreHole = context.BoreholeSet.Where(bh => bh.Id == entity.BoreholeId).FirstOrDefault();
                    }
                    if (boreHole.IsNotNull())
                    {
                        map_object.WellId = boreHole.WellId;
                    }
                    context.InternalApplyChanges(map_object);
                }
                entity.WellLocationId = cbmBorehole.WellLocationId = map_object.Id;
                context.InternalApplyChanges(cbmBorehole);
            }
        }
        /// <summary>
        /// Separa Enteidade BoreholeLandingFootage Com estado Modified
        /// </summary>
        /// <param name="context">O lado client da aplicação onde as coisas estão em memória</param>
        /// <param name="entities">Somente as entidades de modificacao a adicao, usando o BoreholeLandingFootage</param>
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<BoreholeLandingFootage> entities)
        {
            foreach (BoreholeLandingFootage entity in entities)
            {
                // Builds the modified TWellFootage row for entity.Id and copies the view's values
                // onto it, exactly as for BoreholeFootage.
                TWellFootage cbmBorehole = context.CreateModifiedBaseTableEntityFromViewEntity<TWellFootage, GARRALIN.Kingdom.POCO.TWellFootage>(entity, entity.Id);
                ToTableWellFootage(cbmBorehole, entity);
                if (entity.BoreholeId != null)
                {
                    // A recreated location is flagged "N" here. A reused one keeps whatever flag
                    // it already has, even when it is reassigned to another borehole.
                    var map_object = context.WellLocationSet.Where(w => w.Id == entity.WellLocationId).FirstOrDefault();
                    if (map_object.IsNull())
                    {
                        map_object = new WellLocation();
                        var boreHole = entity.Borehole;
                        if (boreHole.IsNull())
                        {
                            boreHole = context.BoreholeSet.Where(bh => bh.Id == entity.BoreholeId).FirstOrDefault();
                        }
                        map_object.WellId = boreHole.WellId;
                        map_object.BoreholeId = entity.BoreholeId;
                        map_object.IsBottomLocation = "N";
                        context.SetNextID(map_object);
                        context.ApplyChanges(map_object);
                    }
                    else if (map_object.BoreholeId != entity.BoreholeId)
                    {
                        map_object.BoreholeId = entity.BoreholeId;
                        context.ApplyChanges(map_object);
                    }
                    // By this point map_object.BoreholeId already equals entity.BoreholeId in
                    // every branch, so this assignment changes nothing.
                    map_object.BoreholeId = entity.BoreholeId;
                    entity.WellLocationId = cbmBorehole.WellLocationId = map_object.Id;
                }
                context.InternalApplyChanges(cbmBorehole);
            }
        }
        /// <summary>
        /// Separa Enteidade BoreholeLandingFootage Com estado Deleted
        /// </summary>
        /// <param name="context">O lado client da aplicação onde as coisas estão em memória</param>
        /// <param name="entities">Somente as entidades de delecao, usando o BoreholeLandingFootage</param>
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<BoreholeLandingFootage> entities)
        {
            foreach (BoreholeLandingFootage entity in entities)
            {
                // As for the other footage views, stubs keyed by the view's Id delete the location
                // and then the TWellFootage row, without loading either one.
                WellLocation map = new WellLocation();
                map.Id = entity.Id;
                map.InternalMarkAsDeleted();
                context.InternalApplyChanges(map);
                TWellFootage cbmBhOf = new TWellFootage();
                cbmBhOf.Id = entity.Id;
                cbmBhOf.InternalMarkAsDeleted();
                context.InternalApplyChanges(cbmBhOf);
            }
        }

        #endregion
        #region CBM_BOREHOLE_NE_AND_OHIO Entities so they are not in context yet
        /// <summary>
        /// This Function seperates Borehole Entity into 
        /// 1.CBM_BOREHOLE_NE_AND OHIO
        /// 3.MAP_OBJECT
        /// </summary>
        /// <param name="context">O lado client da aplicação onde as coisas estão em memória</param>
        /// <param name="views">Somente as tabelas criadas e as que estão a ser editadas para menor leitura de dados</param>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<BoreholeNEandOhio> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        /// <summary>
        /// Separa Enteidade BoreholeNEandOhio Com estado Added
        /// </summary>
        /// <param name="context">O lado client da aplicação onde as coisas estão em memória</param>
        /// <param name="entities">Somente as entidades de modificacao, usando o BoreholeNEandOhio</param>
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<BoreholeNEandOhio> entities)
        {
            foreach (BoreholeNEandOhio entity in entities)
            {
                // The NE-and-Ohio view maps to TWellNEandOhio and has no ToTableWellFootage step;
                // otherwise the key and borehole handling match the footage handler.
                TWellNEandOhio cbmBorehole = context.CreateBaseTableEntityFromViewEntity<TWellNEandOhio>(entity);
                entity.Id = cbmBorehole.Id;
                if (entity.BoreholeId <= 0)
                {
                    if(!entity.Borehole.IsIdSet)
                    {
                        context.SetNextID(entity.Borehole);
                    }
                    entity.BoreholeId = entity.Borehole.Id; 
                }
                // This searches for the same bottom ("Y") location as the BoreholeFootage handler.
                // A footage row and a BoreholeNEandOhio row for one borehole, handled against the
                // same context, end up pointing at one WellLocation.
                WellLocation map_object = context.SdkContext
                    .GetObjectStateEntries<WellLocation>(ObjectState.Unchanged | ObjectState.Added | ObjectState.Modified)
                    .Where(loc => loc.BoreholeId == entity.BoreholeId && loc.IsBottomLocation == "Y")
                    .FirstOrDefault();
                if (map_object.IsNull())
                {
                    map_object = context.WellLocationSet
                        .Where(loc => loc.BoreholeId == entity.BoreholeId && loc.IsBottomLocation == "Y")
                        .FirstOrDefault();
                }
                if (map_object.IsNull())
                {
                    map_object = new WellLocation();
                    context.SetNextID(map_object);
                    map_object.BoreholeId = entity.BoreholeId;
                    map_object.IsBottomLocation = "Y";
                    var boreHole = entity.Borehole;
                    if (boreHole.IsNull())
                    {
                        boreHole = context.BoreholeSet.Where(bh => bh.Id == entity.BoreholeId).FirstOrDefault();
                    }
                    if (boreHole.IsNotNull())
                    {
                        map_object.WellId = boreHole.WellId;
                    }
                    context.InternalApplyChanges(map_object);
                }
                entity.WellLocationId = cbmBorehole.WellLocationId = map_object.Id;
                context.InternalApplyChanges(cbmBorehole);
            }
        }
        /// <summary>
        /// Separa Enteidade BoreholeNEandOhio Com estado Modified
        /// </summary>
        /// <param name="context">O lado client da aplicação onde as coisas estão em memória</param>
        /// <param name="entities">Somente as entidades de modificacao, usando o BoreholeNEandOhio</param>
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<BoreholeNEandOhio> entities)
        {
            foreach (BoreholeNEandOhio entity in entities)
            {
                // The modified row is created for entity.Id with no further copy step, and the
                // location handling below mirrors the footage version, with "Y" for recreated
                // locations.
                TWellNEandOhio cbmBorehole = context.CreateModifiedBaseTableEntityFromViewEntity<TWellNEandOhio, GARRALIN.Kingdom.POCO.TWellNEandOhio>(entity, entity.Id);
                if (entity.BoreholeId != null)
                {
                    var map_object = context.WellLocationSet.Where(w => w.Id == entity.WellLocationId).FirstOrDefault();
                    if (map_object.IsNull())
                    {
                        map_object = new WellLocation();
                        var boreHole = entity.Borehole;
                        if (boreHole.IsNull())
                        {
                            boreHole = context.BoreholeSet.Where(bh => bh.Id == entity.BoreholeId).FirstOrDefault();
                        }
                        map_object.WellId = boreHole.WellId;
                        map_object.BoreholeId = entity.BoreholeId;
                        map_object.IsBottomLocation = "Y";
                        context.SetNextID(map_object);
                        context.ApplyChanges(map_object);
                    }
                    else if (map_object.BoreholeId != entity.BoreholeId)
                    {
                        map_object.BoreholeId = entity.BoreholeId;
                        context.ApplyChanges(map_object);
                    }
                    entity.WellLocationId = cbmBorehole.WellLocationId = map_object.Id;
                }
                context.InternalApplyChanges(cbmBorehole);
            }
        }
        /// <summary>
        /// Separa Enteidade BoreholeNEandOhio Com estado Deleted
        /// </summary>
        /// <param name="context">O lado client da aplicação onde as coisas estão em memória</param>
        /// <param name="entities">Somente as entidades de delecao, usando o BoreholeNEandOhio</param>
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<BoreholeNEandOhio> entities)
        {
            foreach (BoreholeNEandOhio entity in entities)
            {
                // The WellLocation stub and the TWellNEandOhio stub both take the view's Id and
                // are applied as deletions in that order.
                WellLocation map = new WellLocation();
                map.Id = entity.Id;
                map.InternalMarkAsDeleted();
                context.InternalApplyChanges(map);
                TWellNEandOhio cbmBhNeOhio = new TWellNEandOhio();
                cbmBhNeOhio.Id = entity.Id;
                cbmBhNeOhio.InternalMarkAsDeleted();
                context.InternalApplyChanges(cbmBhNeOhio);
            }
        }
        #endregion CBM_BOREHOLE_NE_AND_OHIO Entities so they are not in context yet
        #region    CBM_SURVEY_DIR_SAMPLE

        /// <summary>
        /// Fills a SurveyData2D with summary statistics taken from a SeismicLine2D: regular
        /// shot/trace settings, min/max/mean/count over shot points and X/Y coordinates, and, for
        /// option 3 only, statistics over the shot-trace segments. Nothing is read back from temp1.
        /// </summary>
        private static void UpdatePackedDataInfo(SeismicLine2D entity, SurveyData2D temp1)
        {
            // Populate 2D Seismic data, part1
            if (entity.ShotTraceOptionInt == 2)
            {
                temp1.RegularShotPoint1 = entity.StartAnnot;
                // With option 2 the trace value is the reciprocal of TraceAnnotInc. For example,
                // an increment of 4 gives 0.25. A null increment gives null, and because the
                // division is in double, an increment of 0 gives positive infinity rather than an
                // exception.
                temp1.RegularTracePoint1 = entity.TraceAnnotInc == null ? (double?)null : 1 / (double)entity.TraceAnnotInc;
            }
            else
            {
                // Every option other than 2 stores zeros for both regular values.
                temp1.RegularShotPoint1 = 0.0D;
                temp1.RegularTracePoint1 = 0.0D;
            }

            temp1.CDPIntervalUnit = entity.CDPIntervalUnit;

            // Populate 2D SeismicTrace data, part1
            List<double> lShotPoint = new List<double>();
            List<double> lXpoint = new List<double>();
            List<double> lYpoint = new List<double>();
            // A null geometry array leaves the three lists empty, and the statistics below then
            // fall back to zero. The lists grow in step, one entry per geometry point, so their
            // counts are equal.
            if (entity.ShotpointXyArray != null)
            {
                foreach (SeismicLine2DGeometry spxy in entity.ShotpointXyArray)
                {
                    lShotPoint.Add((double)spxy.ShotPoint);
                    lXpoint.Add(spxy.XYPoint.X);
                    lYpoint.Add(spxy.XYPoint.Y);
                }
            }

            // Segment lists are filled whatever the option, but they are used only when
            // ShotTraceOptionInt is 3.
            List<double> lTracesPerShotPoint = new List<double>();
            List<double> lStartShotpoint = new List<double>();
            List<int> lTracepoint = new List<int>();
            if (entity.ShotTraceSegments != null)
            {
                foreach (ShotTraceSegment shotTraceSeg in entity.ShotTraceSegments)
                {
                    lStartShotpoint.Add(shotTraceSeg.StartShotpoint);
                    lTracesPerShotPoint.Add(shotTraceSeg.TracesPerShotpoint);
                    lTracepoint.Add(shotTraceSeg.Trace);
                }
            }

            // Populate 2D Seismic data, part2
            temp1.ShotPointMin = lShotPoint.Count == 0 ? 0.0D : lShotPoint.Min();
            temp1.ShotPointMax = lShotPoint.Count == 0 ? 0.0D : lShotPoint.Max();
            temp1.ShotPointMean = lShotPoint.Count == 0 ? 0.0D : lShotPoint.Average();
            temp1.ShotpointCount = lShotPoint.Count;

            // Min, Max and Average throw on an empty sequence, hence the Count == 0 guards that
            // store 0.0 here and for the shot points above. For example, X values 100, 110 and 130
            // give min 100, max 130, mean about 113.33 and count 3.
            temp1.XMin = lXpoint.Count == 0 ? 0.0D : lXpoint.Min();
            temp1.XMax = lXpoint.Count == 0 ? 0.0D : lXpoint.Max();
            temp1.XMean = lXpoint.Count == 0 ? 0.0D : lXpoint.Average();
            temp1.XCount = lXpoint.Count;

            temp1.YMin = lYpoint.Count == 0 ? 0.0D : lYpoint.Min();
            temp1.YMax = lYpoint.Count == 0 ? 0.0D : lYpoint.Max();
            temp1.YMean = lYpoint.Count == 0 ? 0.0D : lYpoint.Average();
            temp1.YCount = lYpoint.Count;

            // Populate 2D SeismicTrace data, part2
            if (entity.ShotTraceOptionInt == 3)
            {
                // Trace numbers are ints, so int results come from Min and Max, and the mean is
                // floored back to an int. For example, traces 1 and 2 average 1.5, which is stored
                // as 1.
                temp1.TraceSeqNoMin = lTracepoint.Count == 0 ? 0 : lTracepoint.Min();
                temp1.TraceSeqNoMax = lTracepoint.Count == 0 ? 0 : lTracepoint.Max();
                temp1.TraceSeqNoMean = lTracepoint.Count == 0 ? 0 : (int)Math.Floor(lTracepoint.Average());

                temp1.TracesPerShotPointMin = lTracesPerShotPoint.Count == 0 ? 0.0D : lTracesPerShotPoint.Min();
                temp1.TracesPerShotPointMax = lTracesPerShotPoint.Count == 0 ? 0.0D : lTracesPerShotPoint.Max();
                temp1.TracesPerShotPointMean = lTracesPerShotPoint.Count == 0 ? 0.0D : lTracesPerShotPoint.Average();
                temp1.TracesPerShotPointCount = lTracesPerShotPoint.Count;

                temp1.ShotPointStartMin = lStartShotpoint.Count == 0 ? 0.0D : lStartShotpoint.Min();
                temp1.ShotPointStartMax = lStartShotpoint.Count == 0 ? 0.0D : lStartShotpoint.Max();
                temp1.ShotPointStartMean = lStartShotpoint.Count == 0 ? 0.0D : lStartShotpoint.Average();
                temp1.ShotPointStartCount = lStartShotpoint.Count;
            }
            else
            {
                // Any option other than 3 zeroes every segment statistic, including the counts,
                // even when segments exist.
                temp1.TraceSeqNoMin = 0;
                temp1.TraceSeqNoMax = 0;
                temp1.TraceSeqNoMean = 0;

                temp1.TracesPerShotPointMin = 0.0D;
                temp1.TracesPerShotPointMax = 0.0D;
                temp1.TracesPerShotPointMean = 0.0D;
                temp1.TracesPerShotPointCount = 0;

                temp1.ShotPointStartMin = 0.0D;
                temp1.ShotPointStartMax = 0.0D;
                temp1.ShotPointStartMean = 0.0D;
                temp1.ShotPointStartCount = 0;
            }
        }
        #endregion    CBM_SURVEY_DIR_SAMPLE

        /// <summary>
        /// Builds an unsaved Surface for one zone surface. The zone supplies the shared property
        /// values and the surface supplies name, type, defining object and point count. No Id is
        /// taken from the zone, so SaveSurface can assign a fresh one.
        /// </summary>
        private static Surface ConstructSurfaceEntity(Zone zone, ZoneAbstractSurface surface)
        {
            var entity = new Surface();
            // Cloning runs first; the assignments after it overwrite any cloned values with the
            // same names.
            entity.ClonePropertyValuesWithoutId(zone);
            entity.Name = surface.SurfaceName;
            // Borehole zones get the fixed offset -1.0E35 instead of the surface's own depth.
            entity.DepthOffset = zone.IsBoreholeZone ? -1.0E35f : surface.Depth;
            entity.Type = (int)surface.SurfaceType;
            entity.DefiningObjectId = surface.DefiningObjectId;
            entity.DefiningObjectType = surface.DefiningObjectGuid;
            entity.SurfDef_NUM_PTS = surface.SurfaceDefinitionNumberOfPoints;
            // The packed data is derived only from the surface's depth type, through the static
            // Zone.DepthTypeToPackedData.
            entity.PackedData = Zone.DepthTypeToPackedData(surface.DepthType);
            return entity;
        }

        /// <summary>
        /// Persists a Surface such as one from ConstructSurfaceEntity: its definition statistics
        /// are reset, it gets the next ID, and the change is applied.
        /// </summary>
        private static void SaveSurface(KingdomContextWrapped context, Surface surface)
        {
            // A null surface is ignored, so callers can pass an optional surface without checking
            // it.
            if (surface.IsNull())
            {
                return;
            }
            // The four statistic strings are each set to a one-character string holding the NUL
            // character, and the storage format to 0, before the row is saved.
            surface.SurfDef_Max = surface.SurfDef_Min = surface.SurfDef_Mean = surface.SurfDef_StdDev = "\0";
            surface.SurfDef_STG_FMT = 0;
            // The Id is assigned before ApplyChanges, so the surface is applied with its final
            // key.
            context.SetNextID(surface);
            context.ApplyChanges(surface);
        }
        /// <summary>
        /// Deletes a surface by Id through the store query SurfaceSet.
        /// </summary>
        private static void DeleteSurface(KingdomContextWrapped context, int surfaceId)
        {
            var surface = context.SurfaceSet.FirstOrDefault(t => t.Id == surfaceId);
            // An Id with no matching surface is a silent no-op; a found surface is marked deleted
            // and applied through ApplyChanges.
            if (surface != null)
            {
                surface.InternalMarkAsDeleted();
                context.ApplyChanges(surface);
            }
        }
    }
}
