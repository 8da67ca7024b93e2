/*
 * Splits change-tracked borehole view entities (note attributes, note texts, offshore, Texas,
 * remarks and township/range rows) into the base table rows that store them, and passes each base
 * row to the context's apply-changes calls. Each SeparateView overload filters its views by
 * tracker state and runs the added, modified and deleted handlers in that order. Added handlers
 * build base rows from the views and copy generated ids back onto the views. The well-type
 * handlers also find or create a bottom WellLocation for the borehole. Deleted handlers build
 * stubs that carry only an id and mark them deleted. The KingdomContextWrapped passed to every
 * call is the shared state: rows applied earlier in a pass sit in its tracked entries, and later
 * lookups search those entries before the store.
 */
using GARRALIN.Kingdom.POCO;
using Callemex.Data.Objects;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Callemex.Entities.Data
{
    internal partial class KingdomContextSeparator
    {
        /// <summary>
        /// Each Where is deferred, so each handler enumerates its own filtered sequence once,
        /// inside its foreach. Views in any state other than Added, Modified or Deleted produce no
        /// base rows, and an empty input applies nothing.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<BoreholeNoteAttribute> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
        }
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<BoreholeNoteAttribute> entities)
        {
            foreach (BoreholeNoteAttribute entity in entities)
            {
                // The AbsObjAttrib is built from the view's values; only the AbsObjId link is
                // filled in by hand below.
                AbsObjAttrib absObjAttrib = ExtensionMethods.CreateBaseTableEntityFromViewEntity<AbsObjAttrib>(context, entity);

                // The AbsObj row named "BoreholeAttribute" is queried again for every view. First
                // throws InvalidOperationException when no such row exists, so the store must
                // contain it. The id is chained onto both the view and the base row so that the
                // two agree.
                entity.AbsObjId = absObjAttrib.AbsObjId = context.AbsObjSet.First(a => a.Name == "BoreholeAttribute").Id;
                ExtensionMethods.InternalApplyChanges(context, absObjAttrib);
            }
        }
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<BoreholeNoteAttribute> entities)
        {
            foreach (BoreholeNoteAttribute entity in entities)
            {
                // The stored AbsObjAttrib with the view's Id is the row that receives the view's
                // changes; the second type argument is the POCO type of that row.
                AbsObjAttrib absObjAttrib = ExtensionMethods.CreateModifiedBaseTableEntityFromViewEntity<AbsObjAttrib, GARRALIN.Kingdom.POCO.AbsObjAttrib>(context, entity, entity.Id);
                ExtensionMethods.InternalApplyChanges(context, absObjAttrib);
            }
        }
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<BoreholeNoteAttribute> entities)
        {
            foreach (BoreholeNoteAttribute entity in entities)
            {
                // A stub with only the Id is enough to mark the attribute row deleted; no other
                // column of the view is read.
                AbsObjAttrib absObjAttrib = new AbsObjAttrib() { Id = entity.Id };
                absObjAttrib.InternalMarkAsDeleted();
                ExtensionMethods.InternalApplyChanges(context, absObjAttrib);
            }
        }

        /// <summary>
        /// Same added, modified, deleted order as the attribute overload, here for text notes.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<BoreholeNoteText> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
        }
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<BoreholeNoteText> entities)
        {
            // Each text note becomes an AbsObjAVString value row that hangs off an AbsObjHeader,
            // and the header is keyed by the pair (borehole, author).
            foreach (BoreholeNoteText entity in entities)
            {
                //find header
                AbsObjHeader header = null;

                // The store is searched first, for a header whose ParentId is the note's
                // BoreholeId and whose AuthorId is the note's AuthorId.
                header = context.AbsObjHeaderSet.FirstOrDefault(s => s.ParentId == entity.BoreholeId && s.AuthorId == entity.AuthorId);
                if (header.IsNull())
                {
                    // Not in the store, so the pending added or modified entries of the underlying
                    // context are searched, where a header applied for an earlier note in this
                    // loop is looked for. Entries that are not AbsObjHeader become null under the
                    // as cast and are dropped. The rest are grouped by the tuple (ParentId,
                    // AuthorId); for example, two notes for borehole 7 by author 3 both look up
                    // key (7, 3).
                    var lookup = context.Context.GetObjectStateEntries(System.Data.EntityState.Added | System.Data.EntityState.Modified)
                        .Select(b => b as AbsObjHeader)
                        .Where(b => b.IsNotNull())
                        .ToLookup(b => new Tuple<int, int>(b.ParentId, b.AuthorId));
                    var group = lookup
                        .Where(b => b.Key.Item1 == entity.BoreholeId && b.Key.Item2 == entity.AuthorId)
                        .FirstOrDefault();
                    // FirstOrDefault over the lookup yields null when no key matches, hence the
                    // null check before Any.
                    if (group.IsNotNull() && group.Any())
                    {
                        header = group.FirstOrDefault();
                    }
                }
                // No header exists anywhere, so one is created. Its id is assigned before tracking
                // and applying, so header.Id is valid when the value row copies it below. The
                // parent is the note's borehole, identified by the Borehole table guid and id, and
                // ZoneId is set to -1.
                if (header == null)
                {
                    header = new AbsObjHeader();
                    context.SetNextID(header);
                    header.StartTracking();

                    header.ParentIId = new Borehole().TableGuid();
                    header.ParentId = entity.BoreholeId;
                    header.AuthorId = entity.AuthorId;
                    header.ZoneId = -1;
                    context.ApplyChanges(header);
                }

                // The value row is built from the view and then linked to the header and the
                // attribute row, with the note text stored in AValue.
                AbsObjAVString absObjAVString = ExtensionMethods.CreateBaseTableEntityFromViewEntity<AbsObjAVString>(context, entity);

                absObjAVString.AbsObjHeaderId = header.Id;
                absObjAVString.AbsObjAttribId = entity.BoreholeNoteAttributeId;
                absObjAVString.AValue = entity.TextValue;
                ExtensionMethods.InternalApplyChanges(context, absObjAVString);
            }
        }
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<BoreholeNoteText> entities)
        {
            foreach (BoreholeNoteText entity in entities)
            {
                // The stored value row is loaded by the view's Id. A missing row throws
                // InvalidOperationException with the ModifiedEntityNotFoundInStore message,
                // formatted with the view's type name and id.
                var val = context.AbsObjAVStringSet.Where(l => l.Id == entity.Id).FirstOrDefault();
                if (val.IsNull())
                    throw new InvalidOperationException(string.Format(Properties.Resources.ModifiedEntityNotFoundInStore, entity.GetType().Name, entity.Id));
                // Tracking is started before any values are copied in, so every copy below happens
                // on a tracked row.
                val.StartTracking();
                val.CloneModifiedPropertyValues(entity);
                // These two properties have different names on the view (BoreholeNoteAttributeId,
                // TextValue) than on the row (AbsObjAttribId, AValue), so they are assigned
                // explicitly after the general clone.
                val.AbsObjAttribId = entity.BoreholeNoteAttributeId;
                val.AValue = entity.TextValue;
                ExtensionMethods.InternalApplyChanges(context, val);
            }
        }
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<BoreholeNoteText> entities)
        {
            foreach (BoreholeNoteText entity in entities)
            {
                // Only the value row is deleted; the AbsObjHeader it hangs off is left as it is.
                AbsObjAVString val = new AbsObjAVString() { Id = entity.Id };
                val.InternalMarkAsDeleted();
                ExtensionMethods.InternalApplyChanges(context, val);
            }
        }

        /// <summary>
        /// Offshore views are stored as a TWellOffshore row tied to a bottom WellLocation of the
        /// borehole.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<BoreholeOffshore> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
        }
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<BoreholeOffshore> entities)
        {
            foreach (BoreholeOffshore entity in entities)
            {
                TWellOffshore twell = ExtensionMethods.CreateBaseTableEntityFromViewEntity<TWellOffshore>(context, entity);

                // The base row's id is copied back so that the view and its TWellOffshore row
                // share one Id.
                entity.Id = twell.Id;

                // A BoreholeId of zero or less means the borehole has no stored id yet, so the id
                // comes from the navigation Borehole, which must then be non-null. A new id is
                // assigned to it if it has none. A null BoreholeId makes the comparison false and
                // skips this branch.
                if (entity.BoreholeId <= 0)
                {
                    if (!entity.Borehole.IsIdSet)
                        context.SetNextID(entity.Borehole);
                    entity.BoreholeId = entity.Borehole.Id;
                }
                // The bottom location (IsBottomLocation "Y") for the borehole is searched in three
                // steps: first tracked unchanged, added or modified entries, then the store, and
                // only then a new row is created. Several well views for one borehole can
                // therefore resolve to the same location.
                WellLocation insertedLoc = context.SdkContext.GetObjectStateEntries<WellLocation>(Callemex.Data.Objects.ObjectState.Unchanged | Callemex.Data.Objects.ObjectState.Added | Callemex.Data.Objects.ObjectState.Modified).FirstOrDefault(loc => loc.BoreholeId == entity.BoreholeId && loc.IsBottomLocation == "Y");
                if (insertedLoc.IsNull())
                {
                    insertedLoc = context.WellLocationSet.FirstOrDefault(loc => loc.BoreholeId == entity.BoreholeId && loc.IsBottomLocation == "Y");
                }
                if (insertedLoc.IsNull())
                {
                    // The new location gets its id before anything else, so insertedLoc.Id is
                    // valid for the WellLocationId assignment below. WellId is taken from the
                    // view's borehole or the stored one, and stays unset when neither is found.
                    insertedLoc = new WellLocation();
                    context.SetNextID(insertedLoc);
                    insertedLoc.BoreholeId = entity.BoreholeId;
                    insertedLoc.IsBottomLocation = "Y";
                    var bh = entity.Borehole;
                    if (bh.IsNull())
                        bh = context.BoreholeSet.FirstOrDefault(bh1 => bh1.Id == entity.BoreholeId);
                    if (bh.IsNotNull())
                        insertedLoc.WellId = bh.WellId;
                    ExtensionMethods.InternalApplyChanges(context, insertedLoc);
                }
                // The chained assignment points both the view and the base row at the same
                // location id.
                entity.WellLocationId = twell.WellLocationId = insertedLoc.Id;

                ExtensionMethods.InternalApplyChanges(context, twell);
            }
        }
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<BoreholeOffshore> entities)
        {
            foreach (BoreholeOffshore entity in entities)
            {
                TWellOffshore twell = ExtensionMethods.CreateModifiedBaseTableEntityFromViewEntity<TWellOffshore, GARRALIN.Kingdom.POCO.TWellOffshore>(context, entity, entity.Id);

                // With a null BoreholeId the location is not touched, and the row is applied with
                // the location link it was built with.
                if (entity.BoreholeId != null)
                {
                    // The location is looked up by the view's current WellLocationId. Unlike the
                    // added path, bh is read without a null check, so the borehole must be on the
                    // view or in the store.
                    WellLocation wellLoc = context.WellLocationSet.FirstOrDefault(w => w.Id == entity.WellLocationId);
                    if (wellLoc.IsNull())
                    {
                        wellLoc = new WellLocation();
                        var bh = entity.Borehole;
                        if (bh.IsNull())
                            bh = context.BoreholeSet.Where(bh1 => bh1.Id == entity.BoreholeId).FirstOrDefault();
                        wellLoc.WellId = bh.WellId;
                        wellLoc.BoreholeId = entity.BoreholeId;
                        wellLoc.IsBottomLocation = "Y";
                        context.SetNextID(wellLoc);
                        context.ApplyChanges(wellLoc);
                    }
                    else if (wellLoc.BoreholeId != entity.BoreholeId)
                    {
                        // An existing location that belongs to another borehole is moved to the
                        // view's borehole rather than replaced; its WellId and bottom flag stay
                        // unchanged.
                        wellLoc.BoreholeId = entity.BoreholeId;
                        context.ApplyChanges(wellLoc);
                    }
                    // Both the view and the row end up pointing at the resolved location's id.
                    entity.WellLocationId = twell.WellLocationId = wellLoc.Id;
                }
                ExtensionMethods.InternalApplyChanges(context, twell);
            }
        }
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<BoreholeOffshore> entities)
        {
            // The location is marked deleted before the offshore row, each through a stub that
            // carries only its id. A null WellLocationId makes the (int) cast throw
            // InvalidOperationException.
            foreach (BoreholeOffshore entity in entities)
            {
                // The referenced location id and the view id are used for the location and the
                // offshore row that are marked for deletion.
                WellLocation location = new WellLocation() { Id = (int)entity.WellLocationId };
                location.InternalMarkAsDeleted();
                ExtensionMethods.InternalApplyChanges(context, location);

                TWellOffshore twell = new TWellOffshore() { Id = entity.Id };
                twell.InternalMarkAsDeleted();
                ExtensionMethods.InternalApplyChanges(context, twell);
            }
        }

        /// <summary>
        /// Remarks are stored as TComment rows whose parent is the borehole.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<BoreholeRemark> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
        }
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<BoreholeRemark> entities)
        {
            foreach (BoreholeRemark entity in entities)
            {
                TComment tcomment = ExtensionMethods.CreateBaseTableEntityFromViewEntity<TComment>(context, entity);
                // ParentId is set by hand after building the row from the view, in both the added
                // and the modified path.
                tcomment.ParentId = entity.BoreholeId;
                ExtensionMethods.InternalApplyChanges(context, tcomment);
            }
        }
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<BoreholeRemark> entities)
        {
            foreach (BoreholeRemark entity in entities)
            {
                TComment tcomment = ExtensionMethods.CreateModifiedBaseTableEntityFromViewEntity<TComment, GARRALIN.Kingdom.POCO.TComment>(context, entity, entity.Id);
                tcomment.ParentId = entity.BoreholeId;
                ExtensionMethods.InternalApplyChanges(context, tcomment);
            }
        }
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<BoreholeRemark> entities)
        {
            foreach (BoreholeRemark entity in entities)
            {
                // A stub with only the Id marks the comment row deleted.
                TComment tlocation = new TComment() { Id = entity.Id };
                tlocation.InternalMarkAsDeleted();
                ExtensionMethods.InternalApplyChanges(context, tlocation);
            }
        }

        /// <summary>
        /// Texas views follow the same steps as offshore views, with TWellTexas as the base row.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<BoreholeTexas> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
        }
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<BoreholeTexas> entities)
        {
            foreach (BoreholeTexas entity in entities)
            {
                TWellTexas twell = ExtensionMethods.CreateBaseTableEntityFromViewEntity<TWellTexas>(context, entity);

                // The view takes the base row's Id, so both share one id.
                entity.Id = twell.Id;

                // A BoreholeId of zero or less takes the id from the navigation Borehole, giving
                // it a new id first if it has none. A null BoreholeId skips this step.
                if (entity.BoreholeId <= 0)
                {
                    if (!entity.Borehole.IsIdSet)
                        context.SetNextID(entity.Borehole);
                    entity.BoreholeId = entity.Borehole.Id;
                }
                // Same three-step bottom-location search as the offshore path: first tracked
                // entries, then the store, then a new row.
                WellLocation insertedLoc = context.SdkContext.GetObjectStateEntries<WellLocation>(Callemex.Data.Objects.ObjectState.Unchanged | Callemex.Data.Objects.ObjectState.Added | Callemex.Data.Objects.ObjectState.Modified).Where(loc => loc.BoreholeId == entity.BoreholeId && loc.IsBottomLocation == "Y").FirstOrDefault();
                if (insertedLoc.IsNull())
                {
                    insertedLoc = context.WellLocationSet.Where(loc => loc.BoreholeId == entity.BoreholeId && loc.IsBottomLocation == "Y").FirstOrDefault();
                }
                if (insertedLoc.IsNull())
                {
                    insertedLoc = new WellLocation();
                    context.SetNextID(insertedLoc);
                    insertedLoc.BoreholeId = entity.BoreholeId;
                    insertedLoc.IsBottomLocation = "Y";
                    var bh = entity.Borehole;
                    if (bh.IsNull())
                        bh = context.BoreholeSet.Where(bh1 => bh1.Id == entity.BoreholeId).FirstOrDefault();
                    if (bh.IsNotNull())
                        insertedLoc.WellId = bh.WellId;
                    ExtensionMethods.InternalApplyChanges(context, insertedLoc);
                }
                // The view and the TWellTexas row receive the same location id.
                entity.WellLocationId = twell.WellLocationId = insertedLoc.Id;

                ExtensionMethods.InternalApplyChanges(context, twell);
            }
        }
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<BoreholeTexas> entities)
        {
            foreach (BoreholeTexas entity in entities)
            {
                TWellTexas twell = ExtensionMethods.CreateModifiedBaseTableEntityFromViewEntity<TWellTexas, GARRALIN.Kingdom.POCO.TWellTexas>(context, entity, entity.Id);

                // A null BoreholeId leaves the location link untouched.
                if (entity.BoreholeId != null)
                {
                    // A location that is not found is rebuilt from the borehole, which must be on
                    // the view or in the store because bh is read unchecked; a location found
                    // under another borehole is moved to this one.
                    WellLocation wellLoc = context.WellLocationSet.Where(w => w.Id == entity.WellLocationId).FirstOrDefault();
                    if (wellLoc.IsNull())
                    {
                        wellLoc = new WellLocation();
                        var bh = entity.Borehole;
                        if (bh.IsNull())
                            bh = context.BoreholeSet.Where(bh1 => bh1.Id == entity.BoreholeId).FirstOrDefault();
                        wellLoc.WellId = bh.WellId;
                        wellLoc.BoreholeId = entity.BoreholeId;
                        wellLoc.IsBottomLocation = "Y";
                        context.SetNextID(wellLoc);
                        context.ApplyChanges(wellLoc);
                    }
                    else if (wellLoc.BoreholeId != entity.BoreholeId)
                    {
                        wellLoc.BoreholeId = entity.BoreholeId;
                        context.ApplyChanges(wellLoc);
                    }
                    entity.WellLocationId = twell.WellLocationId = wellLoc.Id;
                }
                ExtensionMethods.InternalApplyChanges(context, twell);
            }
        }
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<BoreholeTexas> entities)
        {
            // The location is deleted first, then the Texas row; a null WellLocationId makes the
            // (int) cast throw.
            foreach (BoreholeTexas entity in entities)
            {
                // The referenced location id and the view id are used for the location and the
                // Texas row that are deleted.
                WellLocation location = new WellLocation() { Id = (int)entity.WellLocationId };
                location.InternalMarkAsDeleted();
                ExtensionMethods.InternalApplyChanges(context, location);

                TWellTexas twell = new TWellTexas() { Id = entity.Id };
                twell.InternalMarkAsDeleted();
                ExtensionMethods.InternalApplyChanges(context, twell);
            }
        }

        /// <summary>
        /// Township/range views are stored as TWellTownshipRange rows tied to a bottom
        /// WellLocation, like the offshore and Texas views.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<BoreholeTownshipRange> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
        }
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<BoreholeTownshipRange> entities)
        {
            foreach (BoreholeTownshipRange entity in entities)
            {
                TWellTownshipRange twell = ExtensionMethods.CreateBaseTableEntityFromViewEntity<TWellTownshipRange>(context, entity);

                entity.Id = twell.Id;

                // Direction text is uppercased with the current culture and written to both the
                // view and the row, so "n" becomes "N" in both. A null direction is left null on
                // the view and keeps whatever the row was built with.
                if (entity.TownshipDirection.IsNotNull())
                {
                    twell.TownshipDirection = entity.TownshipDirection = entity.TownshipDirection.ToUpper();
                }
                if (entity.RangeDirection.IsNotNull())
                {
                    twell.RangeDirection = entity.RangeDirection = entity.RangeDirection.ToUpper();
                }
                // Same borehole id resolution as the other well views: a value of zero or less
                // takes the navigation Borehole's id, and null skips the step.
                if (entity.BoreholeId <= 0)
                {
                    if (!entity.Borehole.IsIdSet)
                        context.SetNextID(entity.Borehole);
                    entity.BoreholeId = entity.Borehole.Id;
                }
                // Same bottom-location search; a location applied by an offshore or Texas view for
                // the same borehole earlier in the pass is searched for among the tracked entries.
                WellLocation insertedLoc = context.SdkContext.GetObjectStateEntries<WellLocation>(Callemex.Data.Objects.ObjectState.Unchanged | Callemex.Data.Objects.ObjectState.Added | Callemex.Data.Objects.ObjectState.Modified).Where(loc => loc.BoreholeId == entity.BoreholeId && loc.IsBottomLocation == "Y").FirstOrDefault();
                if (insertedLoc.IsNull())
                {
                    insertedLoc = context.WellLocationSet.Where(loc => loc.BoreholeId == entity.BoreholeId && loc.IsBottomLocation == "Y").FirstOrDefault();
                }
                if (insertedLoc.IsNull())
                {
                    insertedLoc = new WellLocation();
                    context.SetNextID(insertedLoc);
                    insertedLoc.BoreholeId = entity.BoreholeId;
                    insertedLoc.IsBottomLocation = "Y";
                    var bh = entity.Borehole;
                    if (bh.IsNull())
                        bh = context.BoreholeSet.Where(bh1 => bh1.Id == entity.BoreholeId).FirstOrDefault();
                    if (bh.IsNotNull())
                        insertedLoc.WellId = bh.WellId;
                    ExtensionMethods.InternalApplyChanges(context, insertedLoc);
                }
                // Both the view and the base row are linked to the found or created location
                // before the row is applied.
                entity.WellLocationId = twell.WellLocationId = insertedLoc.Id;

                ExtensionMethods.InternalApplyChanges(context, twell);
            }
        }
    }
}
