/*
 * Keeps a Borehole and its related objects pointing at each other, and mirrors each change into
 * this borehole's PocoInstance. FixupFormationName handles the single FormationName reference: it
 * moves the borehole from the old formation's FormationAtBottomBoreholes to the new one, copies
 * the key into FormationNameId, and records or reverts the original value in the ChangeTracker.
 * Each of the other methods takes the arguments of a collection-changed event for one child
 * collection. For new items it adds item.PocoInstance to the matching PocoInstance collection,
 * sets item.Borehole to this borehole, and passes the item and the collection name to
 * FixupChangeTrackerForAddedItemOneToMany; for old items it undoes these steps. Every method
 * returns at once while IsDeserializing is true.
 */
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Collections.Generic;
using System.Collections.Specialized;
using Callemex.Data.Objects;
using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;

namespace Callemex.Entities
{
    public partial class Borehole : CallemexEntity, Callemex.Data.Objects.IEntityWithAuditInfo, Callemex.Data.Objects.IEntityWithAuditUserInfo
    {
        /// <summary>
        /// Re-links this borehole after FormationName has changed; previousValue is the value it
        /// replaced. skipKeys only matters when the new value is null: false clears
        /// FormationNameId, true leaves it as it was. Example: when the value changes from
        /// formation A to formation B, the borehole leaves A.FormationAtBottomBoreholes and joins
        /// B's, FormationNameId becomes B.Id, and A goes to the tracker as the value before the
        /// change.
        /// </summary>
        private void FixupFormationName(FormationName previousValue, bool skipKeys = false)
        {
            // During deserialization nothing is relinked, keyed or recorded, so the property
            // values arrive exactly as they were stored.
            if (IsDeserializing)
            {
                return;
            }
    
            // A null previous value means there is no old link to undo. If previousValue and
            // FormationName are the same object, the borehole is removed here and then added back
            // just below.
            if (previousValue != null)
            {
                previousValue.FormationAtBottomBoreholes.Remove(this);
            }
    
            // Removing before adding means a change of value never leaves the borehole listed
            // under the old formation.
            if (FormationName != null)
            {
                FormationName.FormationAtBottomBoreholes.Add(this);
                // The foreign key follows the reference, so after a non-null assignment
                // FormationNameId and FormationName.Id agree.
                this.FormationNameId = FormationName.Id;
            }
            else if(!skipKeys)
            {
                // Reached only when the reference is null and skipKeys is false. With skipKeys
                // true, FormationNameId keeps its previous value even though FormationName is
                // null.
                this.FormationNameId = null;
            }
    
            // Original-value bookkeeping happens only while this borehole's own tracker is
            // enabled. Changes made while it is off leave no entry.
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                // If an original is already stored under this key and it == the current
                // FormationName, the property is back where tracking began, so the entry is
                // dropped rather than logged as a change. Example: original A is set to B and then
                // back to A; on the second call, if OriginalValues holds A, the key is removed.
                if (this.ChangeTracker.OriginalValues.ContainsKey("FormationName")
                    && (this.ChangeTracker.OriginalValues["FormationName"] == FormationName))
                {
                    this.ChangeTracker.OriginalValues.Remove("FormationName");
                }
                else
                {
                    // Otherwise previousValue is passed to RecordOriginalValue under the same
                    // "FormationName" key that the check above reads.
                    this.ChangeTracker.RecordOriginalValue("FormationName", previousValue);
                }
                // This branch runs only when this borehole is tracking, so a newly linked
                // FormationName whose ChangeTrackingEnabled is false gets StartTracking called to
                // match it.
                if (FormationName != null && !FormationName.ChangeTracker.ChangeTrackingEnabled)
                {
                    FormationName.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Handles changes to ActiveDeviations. The sender argument is never read; all the work
        /// comes from e.NewItems and e.OldItems. A Reset notification carries neither list, so the
        /// handler does nothing for it.
        /// </summary>
        private void FixupActiveDeviations(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // For a Replace notification both lists are set, and the new items are linked before
            // the old ones are unlinked.
            if (e.NewItems != null)
            {
                // The typed foreach casts each element; an element that is not an ActiveDeviation
                // throws InvalidCastException after earlier elements in the list have already been
                // processed.
                foreach (ActiveDeviation item in e.NewItems)
                {
                    this.PocoInstance.ActiveDeviations.Add(item.PocoInstance);
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "ActiveDeviations");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ActiveDeviation item in e.OldItems)
                {
                    this.PocoInstance.ActiveDeviations.Remove(item.PocoInstance);
                    // Clearing is skipped when the item already points to a different borehole, so
                    // an item that has been moved elsewhere keeps its new owner.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "ActiveDeviations");
                }
            }
        }
    
        /// <summary>
        /// Handles changes to DeviationSurveys with the same add-then-remove sequence as the other
        /// collection handlers here.
        /// </summary>
        private void FixupDeviationSurveys(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (DeviationSurvey item in e.NewItems)
                {
                    // The PocoInstance copy is updated first, then the back reference, then the
                    // tracker call, so the tracker sees an item that is already fully linked.
                    this.PocoInstance.DeviationSurveys.Add(item.PocoInstance);
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "DeviationSurveys");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (DeviationSurvey item in e.OldItems)
                {
                    this.PocoInstance.DeviationSurveys.Remove(item.PocoInstance);
                    // Example: a survey re-parented to borehole B and then removed from this
                    // borehole's collection still has Borehole == B, so the check fails and B is
                    // kept.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "DeviationSurveys");
                }
            }
        }
    
        /// <summary>
        /// Handles changes to TimeDepthDatas. While IsDeserializing is true, neither the
        /// PocoInstance collection nor item.Borehole is touched.
        /// </summary>
        private void FixupTimeDepthDatas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (TimeDepthData item in e.NewItems)
                {
                    this.PocoInstance.TimeDepthDatas.Add(item.PocoInstance);
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "TimeDepthDatas");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TimeDepthData item in e.OldItems)
                {
                    // The removal looks up item.PocoInstance, the same member that was read when
                    // the item was added.
                    this.PocoInstance.TimeDepthDatas.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    // The tracker call still runs even when the item's Borehole already pointed
                    // elsewhere and was left unchanged.
                    FixupChangeTrackerForRemovedItemOneToMany(item, "TimeDepthDatas");
                }
            }
        }
    
        /// <summary>
        /// Handles changes to LogDatas. Added items are attached to this borehole, and removed
        /// items are detached only while they still point to it.
        /// </summary>
        private void FixupLogDatas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (LogData item in e.NewItems)
                {
                    this.PocoInstance.LogDatas.Add(item.PocoInstance);
                    // Assigning the back reference here keeps item.Borehole equal to the borehole
                    // whose collection holds the item.
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "LogDatas");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (LogData item in e.OldItems)
                {
                    this.PocoInstance.LogDatas.Remove(item.PocoInstance);
                    // ReferenceEquals compares object identity, so a different borehole object is
                    // never treated as this one, whatever its Equals override does.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "LogDatas");
                }
            }
        }
    
        /// <summary>
        /// Handles changes to Geophones. The string passed to the tracker matches the collection's
        /// property name, as it does in every sibling handler.
        /// </summary>
        private void FixupGeophones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Geophone item in e.NewItems)
                {
                    // Mirroring into PocoInstance.Geophones keeps the plain object graph the same
                    // as this collection after each add.
                    this.PocoInstance.Geophones.Add(item.PocoInstance);
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "Geophones");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Geophone item in e.OldItems)
                {
                    this.PocoInstance.Geophones.Remove(item.PocoInstance);
                    // Only an item still owned by this borehole has its Borehole cleared; any
                    // other owner is left unchanged.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "Geophones");
                }
            }
        }
    
        /// <summary>
        /// Handles changes to CompletionHeaders: add and link for e.NewItems, unlink and remove for
        /// e.OldItems.
        /// </summary>
        private void FixupCompletionHeaders(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // A Remove notification has a null NewItems, so for removals only the block below
            // runs.
            if (e.NewItems != null)
            {
                foreach (CompletionHeader item in e.NewItems)
                {
                    this.PocoInstance.CompletionHeaders.Add(item.PocoInstance);
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "CompletionHeaders");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (CompletionHeader item in e.OldItems)
                {
                    this.PocoInstance.CompletionHeaders.Remove(item.PocoInstance);
                    // Without this identity check, removing an item that had already been moved
                    // would wipe its link to the new borehole.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "CompletionHeaders");
                }
            }
        }
    
        /// <summary>
        /// Handles changes to CoreRecoveryOperations in the same way as the other collection
        /// handlers.
        /// </summary>
        private void FixupCoreRecoveryOperations(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (CoreRecoveryOperation item in e.NewItems)
                {
                    this.PocoInstance.CoreRecoveryOperations.Add(item.PocoInstance);
                    // Each new item is claimed by this borehole, even if it pointed to another one
                    // before.
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "CoreRecoveryOperations");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (CoreRecoveryOperation item in e.OldItems)
                {
                    this.PocoInstance.CoreRecoveryOperations.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    // "CoreRecoveryOperations" is the key both the added and removed tracker calls
                    // use for this collection.
                    FixupChangeTrackerForRemovedItemOneToMany(item, "CoreRecoveryOperations");
                }
            }
        }
    
        /// <summary>
        /// Handles changes to CompletionTubings. Nothing happens while deserializing.
        /// </summary>
        private void FixupCompletionTubings(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // An Add notification has a null OldItems, so for additions only this block runs.
            if (e.NewItems != null)
            {
                foreach (CompletionTubing item in e.NewItems)
                {
                    this.PocoInstance.CompletionTubings.Add(item.PocoInstance);
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "CompletionTubings");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (CompletionTubing item in e.OldItems)
                {
                    this.PocoInstance.CompletionTubings.Remove(item.PocoInstance);
                    // Example: removing a tubing whose Borehole is this borehole sets it to null,
                    // while a tubing already pointing at borehole B keeps B.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "CompletionTubings");
                }
            }
        }
    
        /// <summary>
        /// Handles changes to BottomLocationEvents, keeping PocoInstance.BottomLocationEvents and
        /// each event's Borehole in step with the collection.
        /// </summary>
        private void FixupBottomLocationEvents(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (BottomLocationEvent item in e.NewItems)
                {
                    // The item's own PocoInstance is stored in the mirror, not the item itself.
                    this.PocoInstance.BottomLocationEvents.Add(item.PocoInstance);
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "BottomLocationEvents");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (BottomLocationEvent item in e.OldItems)
                {
                    this.PocoInstance.BottomLocationEvents.Remove(item.PocoInstance);
                    // An event reassigned to another borehole is removed from this mirror but
                    // keeps its new Borehole.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "BottomLocationEvents");
                }
            }
        }
    
        /// <summary>
        /// Handles changes to TubingEquipments using the same steps as its sibling handlers.
        /// </summary>
        private void FixupTubingEquipments(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (TubingEquipment item in e.NewItems)
                {
                    this.PocoInstance.TubingEquipments.Add(item.PocoInstance);
                    // The back reference is set after the mirror add, matching the order used in
                    // every handler here.
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "TubingEquipments");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TubingEquipment item in e.OldItems)
                {
                    this.PocoInstance.TubingEquipments.Remove(item.PocoInstance);
                    // Only identity with this borehole allows the reference to be cleared.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "TubingEquipments");
                }
            }
        }
    
        /// <summary>
        /// Handles changes to CompletionPackers. For a Replace notification, the new packers are
        /// linked before the old ones are unlinked.
        /// </summary>
        private void FixupCompletionPackers(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (CompletionPacker item in e.NewItems)
                {
                    this.PocoInstance.CompletionPackers.Add(item.PocoInstance);
                    item.Borehole = this;
                    // The added item and the collection name go to the shared one-to-many tracker
                    // helper.
                    FixupChangeTrackerForAddedItemOneToMany(item, "CompletionPackers");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (CompletionPacker item in e.OldItems)
                {
                    this.PocoInstance.CompletionPackers.Remove(item.PocoInstance);
                    // A packer that is no longer owned by this borehole keeps its Borehole when it
                    // leaves this collection.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "CompletionPackers");
                }
            }
        }
    
        /// <summary>
        /// Handles changes to FormationTopPicks, linking added picks to this borehole and unlinking
        /// removed ones.
        /// </summary>
        private void FixupFormationTopPicks(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (FormationTopPick item in e.NewItems)
                {
                    // The mirror add runs once for each element of e.NewItems, so a notification
                    // carrying several picks adds all of them.
                    this.PocoInstance.FormationTopPicks.Add(item.PocoInstance);
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "FormationTopPicks");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (FormationTopPick item in e.OldItems)
                {
                    this.PocoInstance.FormationTopPicks.Remove(item.PocoInstance);
                    // Example: a pick moved to borehole B before being removed here fails this
                    // check, and its Borehole stays B.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "FormationTopPicks");
                }
            }
        }
    
        /// <summary>
        /// Handles changes to DrillLogs. The sender argument is not used.
        /// </summary>
        private void FixupDrillLogs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (DrillLog item in e.NewItems)
                {
                    this.PocoInstance.DrillLogs.Add(item.PocoInstance);
                    // Every added log ends up pointing at this borehole.
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "DrillLogs");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (DrillLog item in e.OldItems)
                {
                    this.PocoInstance.DrillLogs.Remove(item.PocoInstance);
                    // A removed log loses its Borehole only if that Borehole is this instance.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "DrillLogs");
                }
            }
        }
    
        /// <summary>
        /// Handles changes to DrillObjectives with the standard add and remove steps.
        /// </summary>
        private void FixupDrillObjectives(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (DrillObjective item in e.NewItems)
                {
                    // The PocoInstance collection gets the objective's PocoInstance, so the two
                    // graphs hold matching members.
                    this.PocoInstance.DrillObjectives.Add(item.PocoInstance);
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "DrillObjectives");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (DrillObjective item in e.OldItems)
                {
                    this.PocoInstance.DrillObjectives.Remove(item.PocoInstance);
                    // The identity test keeps a reassigned objective attached to its current
                    // borehole.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "DrillObjectives");
                }
            }
        }
    
        /// <summary>
        /// Handles changes to DrillShows. Skipped entirely during deserialization.
        /// </summary>
        private void FixupDrillShows(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (DrillShow item in e.NewItems)
                {
                    this.PocoInstance.DrillShows.Add(item.PocoInstance);
                    // A new show is pointed at this borehole before the tracker helper sees it.
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "DrillShows");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (DrillShow item in e.OldItems)
                {
                    this.PocoInstance.DrillShows.Remove(item.PocoInstance);
                    // Removal from the mirror happens even when the show's Borehole is left
                    // unchanged.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "DrillShows");
                }
            }
        }
    
        /// <summary>
        /// Handles changes to FaultCutPicks, keeping the mirror and the back reference in step.
        /// </summary>
        private void FixupFaultCutPicks(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (FaultCutPick item in e.NewItems)
                {
                    this.PocoInstance.FaultCutPicks.Add(item.PocoInstance);
                    // After this step the pick's Borehole is this borehole, whatever it was
                    // before.
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "FaultCutPicks");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (FaultCutPick item in e.OldItems)
                {
                    this.PocoInstance.FaultCutPicks.Remove(item.PocoInstance);
                    // A pick that already belongs to another borehole is not cleared.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "FaultCutPicks");
                }
            }
        }
    
        /// <summary>
        /// Handles changes to BoreholeNoteTexts in the same way as the other collection handlers.
        /// </summary>
        private void FixupBoreholeNoteTexts(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (BoreholeNoteText item in e.NewItems)
                {
                    this.PocoInstance.BoreholeNoteTexts.Add(item.PocoInstance);
                    // Each note text added to the collection is linked back to this borehole.
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "BoreholeNoteTexts");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (BoreholeNoteText item in e.OldItems)
                {
                    this.PocoInstance.BoreholeNoteTexts.Remove(item.PocoInstance);
                    // The back reference is cleared only for note texts this borehole still owns.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "BoreholeNoteTexts");
                }
            }
        }
    
        /// <summary>
        /// Handles changes to CompletionSqueezes: the new items are mirrored and linked, and the
        /// old ones are unmirrored and unlinked.
        /// </summary>
        private void FixupCompletionSqueezes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (CompletionSqueeze item in e.NewItems)
                {
                    this.PocoInstance.CompletionSqueezes.Add(item.PocoInstance);
                    // This assignment follows the mirror add, so both sides are set before
                    // tracking runs.
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "CompletionSqueezes");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (CompletionSqueeze item in e.OldItems)
                {
                    this.PocoInstance.CompletionSqueezes.Remove(item.PocoInstance);
                    // A squeeze re-parented elsewhere keeps its new Borehole after leaving this
                    // collection.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "CompletionSqueezes");
                }
            }
        }
    
        /// <summary>
        /// Handles changes to RasterLogFiles. A Reset notification leaves the mirror unchanged,
        /// because both item lists are null.
        /// </summary>
        private void FixupRasterLogFiles(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (RasterLogFile item in e.NewItems)
                {
                    this.PocoInstance.RasterLogFiles.Add(item.PocoInstance);
                    // Each added file points back at this borehole.
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "RasterLogFiles");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (RasterLogFile item in e.OldItems)
                {
                    this.PocoInstance.RasterLogFiles.Remove(item.PocoInstance);
                    // The file's Borehole is nulled only if it is this exact instance.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "RasterLogFiles");
                }
            }
        }
    
        /// <summary>
        /// Handles changes to ZoneIntervals with the standard add and remove steps.
        /// </summary>
        private void FixupZoneIntervals(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ZoneInterval item in e.NewItems)
                {
                    this.PocoInstance.ZoneIntervals.Add(item.PocoInstance);
                    // The back reference makes the interval's Borehole agree with the collection
                    // it now belongs to.
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "ZoneIntervals");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ZoneInterval item in e.OldItems)
                {
                    this.PocoInstance.ZoneIntervals.Remove(item.PocoInstance);
                    // An interval already moved to another borehole is removed here without losing
                    // that link.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "ZoneIntervals");
                }
            }
        }
    
        /// <summary>
        /// Handles changes to IntervalRecords, keeping PocoInstance.IntervalRecords and each
        /// record's Borehole in step.
        /// </summary>
        private void FixupIntervalRecords(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (IntervalRecord item in e.NewItems)
                {
                    this.PocoInstance.IntervalRecords.Add(item.PocoInstance);
                    // Setting Borehole here means every record in the collection refers to this
                    // borehole.
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "IntervalRecords");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (IntervalRecord item in e.OldItems)
                {
                    this.PocoInstance.IntervalRecords.Remove(item.PocoInstance);
                    // The identity check protects records that another borehole has already
                    // claimed.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "IntervalRecords");
                }
            }
        }
    
        /// <summary>
        /// Handles changes to ProductionDispositionHistories with the same add and remove steps as
        /// the other handlers.
        /// </summary>
        private void FixupProductionDispositionHistories(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ProductionDispositionHistory item in e.NewItems)
                {
                    this.PocoInstance.ProductionDispositionHistories.Add(item.PocoInstance);
                    // The back reference is set after the mirror add and before the tracker call.
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "ProductionDispositionHistories");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ProductionDispositionHistory item in e.OldItems)
                {
                    this.PocoInstance.ProductionDispositionHistories.Remove(item.PocoInstance);
                    // A history row that points at a different borehole keeps that link when
                    // removed here.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "ProductionDispositionHistories");
                }
            }
        }
    
        /// <summary>
        /// Handles changes to ProductionVolumeHistories. Nothing happens while IsDeserializing is
        /// true.
        /// </summary>
        private void FixupProductionVolumeHistories(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ProductionVolumeHistory item in e.NewItems)
                {
                    this.PocoInstance.ProductionVolumeHistories.Add(item.PocoInstance);
                    // Each added history row is claimed by this borehole.
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "ProductionVolumeHistories");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ProductionVolumeHistory item in e.OldItems)
                {
                    this.PocoInstance.ProductionVolumeHistories.Remove(item.PocoInstance);
                    // Only rows still owned by this borehole have their Borehole cleared.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "ProductionVolumeHistories");
                }
            }
        }
    
        /// <summary>
        /// Handles changes to ProductionImportedCumulatives, linking added rows and unlinking
        /// removed ones.
        /// </summary>
        private void FixupProductionImportedCumulatives(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ProductionImportedCumulative item in e.NewItems)
                {
                    this.PocoInstance.ProductionImportedCumulatives.Add(item.PocoInstance);
                    // After this assignment, the row's Borehole matches the collection that holds
                    // it.
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "ProductionImportedCumulatives");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ProductionImportedCumulative item in e.OldItems)
                {
                    this.PocoInstance.ProductionImportedCumulatives.Remove(item.PocoInstance);
                    // A row already moved to another borehole keeps its Borehole when it leaves
                    // this collection.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "ProductionImportedCumulatives");
                }
            }
        }
    
        /// <summary>
        /// Handles changes to ProductionCumulativeCustomizeds using the same sequence as its
        /// sibling handlers.
        /// </summary>
        private void FixupProductionCumulativeCustomizeds(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ProductionCumulativeCustomized item in e.NewItems)
                {
                    this.PocoInstance.ProductionCumulativeCustomizeds.Add(item.PocoInstance);
                    // Each added row points back at this borehole.
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "ProductionCumulativeCustomizeds");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ProductionCumulativeCustomized item in e.OldItems)
                {
                    this.PocoInstance.ProductionCumulativeCustomizeds.Remove(item.PocoInstance);
                    // The back reference is nulled only when it is this instance.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "ProductionCumulativeCustomizeds");
                }
            }
        }
    
        /// <summary>
        /// Handles changes to ProductionCumulativeTotals, the last of the collection handlers,
        /// following the same add-then-remove pattern.
        /// </summary>
        private void FixupProductionCumulativeTotals(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ProductionCumulativeTotal item in e.NewItems)
                {
                    this.PocoInstance.ProductionCumulativeTotals.Add(item.PocoInstance);
                    // New totals are linked to this borehole before tracking.
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "ProductionCumulativeTotals");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ProductionCumulativeTotal item in e.OldItems)
                {
                    this.PocoInstance.ProductionCumulativeTotals.Remove(item.PocoInstance);
                    // Example: a total already reassigned to borehole B stays linked to B when it
                    // is removed from this collection.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "ProductionCumulativeTotals");
                }
            }
        }
    }
}
