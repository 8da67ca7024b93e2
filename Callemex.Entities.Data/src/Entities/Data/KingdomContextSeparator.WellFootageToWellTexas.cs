/*
 * Turns change-tracked well view entities into changes on their base-table entities, all through
 * the passed KingdomContextWrapped; the methods here keep no state of their own. Each SeparateView
 * filters its input by ChangeTracker state and hands the Added, Modified and Deleted items, in
 * that order, to overloads picked by element type. Added and modified items become base-table
 * entities via the context's Create helpers and are registered with InternalApplyChanges, while
 * deleted items become key-only entities marked as deleted. For footage, NE-and-Ohio and offshore
 * rows, the added and modified paths also find or create the well-level WellLocation and write its
 * Id onto both the view and the base entity.
 */
namespace Callemex.Entities.Data {
    using System.Collections.Generic;
    using System.Linq;
    using Callemex.Data.Objects;
    using System.Data.Objects;
    using Callemex.Entities;
    internal partial class KingdomContextSeparator {
        #region WellFootage : WellFootage.
        /// <summary>
        /// Builds a modified TWellFootage for each item, keyed by the view's Id, and links it to
        /// the well-level location of its well before registering it.
        /// </summary>
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<WellFootage> entities) {
            foreach(WellFootage entity in entities) {
                TWellFootage bentity = context.CreateModifiedBaseTableEntityFromViewEntity<TWellFootage, GARRALIN.Kingdom.POCO.TWellFootage>(entity, entity.Id);
                // Copies the view entity's values onto the base entity; the other modified
                // overloads in this class leave that to the Create helper alone.
                bentity.SetProperties(entity);
                // Only rows tied to a well get a location link; without a WellId the base entity
                // is applied with whatever WellLocationId it already carries.
                if (entity.WellId != null) {
                    // A well-level location is one with no borehole, and here a BoreholeId of 0
                    // counts the same as null. The search runs only against WellLocationSet.
                    WellLocation wlLocation = context.WellLocationSet.FirstOrDefault(w => w.WellId == entity.WellId && (w.BoreholeId == null || w.BoreholeId == 0));
                    // No well-level location exists yet, so a new one is created with the next id
                    // for this well and no borehole, and registered through ApplyChanges.
                    if (wlLocation.IsNull()) {
                        wlLocation = new WellLocation();
                        context.SetNextID(wlLocation);
                        wlLocation.WellId = entity.WellId;
                        wlLocation.BoreholeId = null;
                        context.ApplyChanges(wlLocation);
                    }
                    // The chained assignment gives the view and the base entity the same
                    // WellLocationId, so both point at the location just found or created.
                    entity.WellLocationId = bentity.WellLocationId = wlLocation.Id;
                }
                // Registered after the location step, so the base entity goes in with its location
                // id already set.
                context.InternalApplyChanges(bentity);
            }
        }
        /// <summary>
        /// A delete needs only the key, so each deleted view becomes a fresh base entity holding
        /// just the Id, marked deleted and applied.
        /// </summary>
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<WellFootage> entities) {
            foreach (WellFootage entity in entities)
            {
                var bentity = new TWellFootage();
                bentity.Id = entity.Id;
                bentity.InternalMarkAsDeleted();
                context.InternalApplyChanges(bentity);
            }
        }
        #endregion
        #region WellNEandOhio : WellSubset_NEandOhio.
        /// <summary>
        /// The Where filters are lazy, so each one is evaluated only when its overload enumerates
        /// it. Added items are handled first, then modified, then deleted.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<WellNEandOhio> views) {
            this.SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            this.SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            this.SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }
        /// <summary>
        /// Inserts a base row for each added view, making sure the well has a key and that a
        /// well-level WellLocation exists to link to.
        /// </summary>
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<WellNEandOhio> entities) {
            // ToList takes a snapshot of the filtered items before the loop, so the changes the
            // loop body makes to entities and the context cannot alter which items are visited.
            foreach (WellNEandOhio entity in entities.ToList()) {
                var bentity = context.CreateBaseTableEntityFromViewEntity<TWellNEandOhio>(entity);
                // Copies the key of the new base entity back onto the view, so both carry the same
                // Id.
                entity.Id = bentity.Id;
                // A WellId of zero or less means the link to the well is not keyed yet. For
                // example, with WellId 0 and a related Well with no id, SetNextID gives the Well
                // an id (say 42), and WellId becomes 42 before the location lookup uses it.
                if (entity.WellId <= 0) {
                    if (!entity.Well.IsIdSet)
                        context.SetNextID(entity.Well);
                    entity.WellId = entity.Well.Id;
                }
                // The context's own state entries are searched first, covering Unchanged, Added
                // and Modified locations. A location registered earlier in this pass, such as one
                // for another added row of the same well, can then be reused instead of
                // duplicated.
                WellLocation wlLocation = context.SdkContext.GetObjectStateEntries<WellLocation>(ObjectState.Unchanged | ObjectState.Added | ObjectState.Modified).Where(loc => loc.WellId == entity.WellId && loc.BoreholeId == null).FirstOrDefault();
                if (wlLocation.IsNull())
                    wlLocation = context.WellLocationSet.Where(loc => loc.WellId == entity.WellId && loc.BoreholeId == null).FirstOrDefault();
                // Still nothing found: a new well-level location is created with the next id, no
                // borehole and no bottom-location flag.
                if (wlLocation.IsNull()) {
                    wlLocation = new WellLocation();
                    context.SetNextID(wlLocation);
                    wlLocation.WellId = entity.WellId;
                    wlLocation.BoreholeId = null;
                    wlLocation.IsBottomLocation = null;
                    // The new location is registered before the base row that refers to it.
                    context.InternalApplyChanges(wlLocation);
                }
                // Both entities get the resolved location's Id.
                entity.WellLocationId = bentity.WellLocationId = wlLocation.Id;
                context.InternalApplyChanges(bentity);
            }
        }
        /// <summary>
        /// Same location handling as the footage modified path, but the base entity is only built
        /// by the Create helper and has no extra property copy.
        /// </summary>
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<WellNEandOhio> entities) {
            foreach (WellNEandOhio entity in entities) {
                var bentity = context.CreateModifiedBaseTableEntityFromViewEntity<TWellNEandOhio, GARRALIN.Kingdom.POCO.TWellNEandOhio>(entity, entity.Id);
                if (entity.WellId != null) {
                    // Treats BoreholeId null or 0 as well-level and searches only WellLocationSet,
                    // not the tracked state entries.
                    WellLocation wlLocation = context.WellLocationSet.FirstOrDefault(w => w.WellId == entity.WellId && (w.BoreholeId == null || w.BoreholeId == 0));
                    if (wlLocation.IsNull()) {
                        wlLocation = new WellLocation();
                        context.SetNextID(wlLocation);
                        wlLocation.WellId = entity.WellId;
                        wlLocation.BoreholeId = null;
                        // A location created here is registered with ApplyChanges, while the added
                        // path uses InternalApplyChanges.
                        context.ApplyChanges(wlLocation);
                    }
                    entity.WellLocationId = bentity.WellLocationId = wlLocation.Id;
                }
                context.InternalApplyChanges(bentity);
            }
        }
        /// <summary>
        /// Deletes through a key-only TWellNEandOhio marked as deleted.
        /// </summary>
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<WellNEandOhio> entities) {
            foreach (WellNEandOhio entity in entities)
            {
                var bentity = new TWellNEandOhio();
                bentity.Id = entity.Id;
                bentity.InternalMarkAsDeleted();
                context.InternalApplyChanges(bentity);
            }
        }
        #endregion
        #region WellOffshore : WellSubset_Offshore.
        /// <summary>
        /// Same split as the other views, in the order added, modified, deleted, with offshore rows
        /// mapped onto TWellOffshore.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<WellOffshore> views) {
            this.SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            this.SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            this.SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }
        /// <summary>
        /// Matches the NE-and-Ohio added path step for step: copy the key back, key the well if
        /// needed, then find a tracked, stored or new well-level location before applying the base
        /// row.
        /// </summary>
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<WellOffshore> entities) {
            foreach (WellOffshore entity in entities.ToList()) {
                var bentity = context.CreateBaseTableEntityFromViewEntity<TWellOffshore>(entity);
                entity.Id = bentity.Id;
                if (entity.WellId <= 0) {
                    if (!entity.Well.IsIdSet)
                        context.SetNextID(entity.Well);
                    entity.WellId = entity.Well.Id;
                }
                // Checking tracked entries first lets several added offshore rows of one well
                // share a single new location within the same pass.
                WellLocation wlLocation = context.SdkContext.GetObjectStateEntries<WellLocation>(ObjectState.Unchanged | ObjectState.Added | ObjectState.Modified).Where(loc => loc.WellId == entity.WellId && loc.BoreholeId == null).FirstOrDefault();
                if (wlLocation.IsNull())
                    wlLocation = context.WellLocationSet.Where(loc => loc.WellId == entity.WellId && loc.BoreholeId == null).FirstOrDefault();
                if (wlLocation.IsNull()) {
                    wlLocation = new WellLocation();
                    context.SetNextID(wlLocation);
                    wlLocation.WellId = entity.WellId;
                    wlLocation.BoreholeId = null;
                    wlLocation.IsBottomLocation = null;
                    context.InternalApplyChanges(wlLocation);
                }
                entity.WellLocationId = bentity.WellLocationId = wlLocation.Id;
                context.InternalApplyChanges(bentity);
            }
        }
        /// <summary>
        /// Same as the other modified paths: the well-level location is looked up by WellId with
        /// BoreholeId null or 0, and is created if missing.
        /// </summary>
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<WellOffshore> entities) {
            foreach (WellOffshore entity in entities) {
                var bentity = context.CreateModifiedBaseTableEntityFromViewEntity<TWellOffshore, GARRALIN.Kingdom.POCO.TWellOffshore>(entity, entity.Id);
                if (entity.WellId != null) {
                    WellLocation wlLocation = context.WellLocationSet.FirstOrDefault(w => w.WellId == entity.WellId && (w.BoreholeId == null || w.BoreholeId == 0));
                    if (wlLocation.IsNull()) {
                        wlLocation = new WellLocation();
                        context.SetNextID(wlLocation);
                        wlLocation.WellId = entity.WellId;
                        wlLocation.BoreholeId = null;
                        context.ApplyChanges(wlLocation);
                    }
                    entity.WellLocationId = bentity.WellLocationId = wlLocation.Id;
                }
                context.InternalApplyChanges(bentity);
            }
        }
        /// <summary>
        /// The stub holds only the Id, which is enough for the delete to target the row.
        /// </summary>
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<WellOffshore> entities) {
            foreach (WellOffshore entity in entities)
            {
                var bentity = new TWellOffshore();
                bentity.Id = entity.Id;
                bentity.InternalMarkAsDeleted();
                context.InternalApplyChanges(bentity);
            }
        }
        #endregion
        #region WellPlanPoint : WellPlanPoint.
        /// <summary>
        /// Plan points have no location handling; each state maps straight onto a TWellPlanPoint.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<WellPlanPoint> views) {
            this.SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            this.SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            this.SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }
        /// <summary>
        /// Unlike the location-linked added paths, the filtered items are enumerated lazily with no
        /// snapshot, and no key is copied back to the view.
        /// </summary>
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<WellPlanPoint> entities) {
            foreach (WellPlanPoint entity in entities) {
                var bentity = context.CreateBaseTableEntityFromViewEntity<TWellPlanPoint>(entity);
                context.InternalApplyChanges(bentity);
            }
        }
        /// <summary>
        /// Builds the modified base entity by the view's Id and registers it as is.
        /// </summary>
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<WellPlanPoint> entities) {
            foreach (WellPlanPoint entity in entities) {
                var bentity = context.CreateModifiedBaseTableEntityFromViewEntity<TWellPlanPoint, GARRALIN.Kingdom.POCO.TWellPlanPoint>(entity, entity.Id);
                context.InternalApplyChanges(bentity);
            }
        }
        /// <summary>
        /// Key-only delete stub for plan points.
        /// </summary>
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<WellPlanPoint> entities) {
            foreach (WellPlanPoint entity in entities)
            {
                var bentity = new TWellPlanPoint();
                bentity.Id = entity.Id;
                bentity.InternalMarkAsDeleted();
                context.InternalApplyChanges(bentity);
            }
        }
        #endregion
        #region WellSubset : WellSubset.
        /// <summary>
        /// Well subsets map directly onto TWellSubset for all three states.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<WellSubset> views) {
            this.SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            this.SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            this.SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<WellSubset> entities) {
            foreach (WellSubset entity in entities) {
                var bentity = context.CreateBaseTableEntityFromViewEntity<TWellSubset>(entity);
                context.InternalApplyChanges(bentity);
            }
        }
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<WellSubset> entities) {
            foreach (WellSubset entity in entities) {
                var bentity = context.CreateModifiedBaseTableEntityFromViewEntity<TWellSubset, GARRALIN.Kingdom.POCO.TWellSubset>(entity, entity.Id);
                context.InternalApplyChanges(bentity);
            }
        }
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<WellSubset> entities) {
            foreach (WellSubset entity in entities)
            {
                var bentity = new TWellSubset();
                bentity.Id = entity.Id;
                bentity.InternalMarkAsDeleted();
                context.InternalApplyChanges(bentity);
            }
        }
        #endregion
        #region WellSubsetSpatial : WellSubset.
        /// <summary>
        /// The spatial view shares TWellSubset as its base table, so its changes land in the same
        /// table as plain WellSubset changes.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<WellSubsetSpatial> views) {
            this.SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            this.SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            this.SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<WellSubsetSpatial> entities) {
            foreach (WellSubsetSpatial entity in entities) {
                // Builds a TWellSubset rather than a spatial-specific type, using the same Create
                // helper as WellSubset.
                var bentity = context.CreateBaseTableEntityFromViewEntity<TWellSubset>(entity);
                context.InternalApplyChanges(bentity);
            }
        }
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<WellSubsetSpatial> entities) {
            foreach (WellSubsetSpatial entity in entities) {
                var bentity = context.CreateModifiedBaseTableEntityFromViewEntity<TWellSubset, GARRALIN.Kingdom.POCO.TWellSubset>(entity, entity.Id);
                context.InternalApplyChanges(bentity);
            }
        }
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<WellSubsetSpatial> entities) {
            foreach (WellSubsetSpatial entity in entities)
            {
                var bentity = new TWellSubset();
                bentity.Id = entity.Id;
                bentity.InternalMarkAsDeleted();
                context.InternalApplyChanges(bentity);
            }
        }
        #endregion
        #region WellTexas : WellSubset_Texas.
        /// <summary>
        /// The Texas view follows the same pattern, dispatching on state to overloads typed for
        /// WellTexas.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<WellTexas> views) {
            this.SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            this.SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            this.SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }
        #endregion
    }
}
