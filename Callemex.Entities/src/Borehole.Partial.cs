/*
 * Keeps the Borehole entity and its stored object in step for sixteen child collections, and holds
 * a well symbol lock flag layered over the stored Flags. Each Fixup handler takes a
 * collection-changed notification, mirrors added or removed children into the matching
 * PocoInstance collection, points each child's Borehole at this borehole or clears it, and reports
 * the change to the change tracker under the collection's name. All of them do nothing while
 * IsDeserializing is set. WellSymbolLock keeps a pending value once changed, and two members
 * report whether the lock or SymbolId has changed.
 */
namespace Callemex.Entities
{
    using System.Collections.Specialized;
    using Callemex.Data.Objects;

    public partial class Borehole
    {
        /// <summary>
        /// An explicit interface member, so it is reachable only through an
        /// IEntityWithAuditUserInfo reference; it writes LastModifyById with no check on the id.
        /// </summary>
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }

        /// <summary>
        /// Handles a change notification for the BoreholeRemarks collection; sender is unused and
        /// only the item lists in e matter. A Replace fills both NewItems and OldItems, so both
        /// branches below run; a Reset carries neither list, so nothing is mirrored.
        /// </summary>
        private void FixupBoreholeRemarks(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Returning here leaves the stored collection and the children's Borehole links
            // untouched while the object graph is being rebuilt.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                // The foreach casts each element to BoreholeRemark; an element of another type
                // throws InvalidCastException partway through, after the earlier items were
                // already mirrored.
                foreach (BoreholeRemark item in e.NewItems)
                {
                    PocoInstance.BoreholeRemarks.Add(item.PocoInstance);
                    // Points the child back at this borehole so both ends of the link agree.
                    item.Borehole = this;
                    // The change tracker gets the collection by its literal name, the same
                    // string-key style that IsWellSymbolHasChanged reads from OriginalValues, so
                    // renaming the property means changing this string.
                    FixupChangeTrackerForAddedItemOneToMany(item, "BoreholeRemarks");
                }
            }

            if (e.OldItems != null)
            {
                foreach (BoreholeRemark item in e.OldItems)
                {
                    PocoInstance.BoreholeRemarks.Remove(item.PocoInstance);
                    // Clear the link only if it still points here: a child already moved to
                    // another borehole references that one, and clearing it would detach it from
                    // its new owner.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }

                    // Runs even when the link was left alone, so the removal from this collection
                    // is still recorded.
                    FixupChangeTrackerForRemovedItemOneToMany(item, "BoreholeRemarks");
                }
            }
        }

        /// <summary>
        /// Same mirroring as FixupBoreholeRemarks, for CompositeLogInterval children and the two
        /// CompositeLogIntervals collections.
        /// </summary>
        private void FixupCompositeLogIntervals(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (CompositeLogInterval item in e.NewItems)
                {
                    PocoInstance.CompositeLogIntervals.Add(item.PocoInstance);
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "CompositeLogIntervals");
                }
            }

            if (e.OldItems != null)
            {
                foreach (CompositeLogInterval item in e.OldItems)
                {
                    PocoInstance.CompositeLogIntervals.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "CompositeLogIntervals");
                }
            }
        }

        /// <summary>
        /// Mirrors DrillCasing children between the entity's and the stored DrillCasings
        /// collections, in the same order of steps as FixupBoreholeRemarks.
        /// </summary>
        private void FixupDrillCasings(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (DrillCasing item in e.NewItems)
                {
                    PocoInstance.DrillCasings.Add(item.PocoInstance);
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "DrillCasings");
                }
            }

            if (e.OldItems != null)
            {
                foreach (DrillCasing item in e.OldItems)
                {
                    PocoInstance.DrillCasings.Remove(item.PocoInstance);
                    // A casing removed here that was already added to a second borehole keeps that
                    // second borehole as its parent.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "DrillCasings");
                }
            }
        }

        /// <summary>
        /// Mirrors DrillLiner children into the stored DrillLiners collection and links or unlinks
        /// them.
        /// </summary>
        private void FixupDrillLiners(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (DrillLiner item in e.NewItems)
                {
                    PocoInstance.DrillLiners.Add(item.PocoInstance);
                    item.Borehole = this;
                    // Called once per item, so adding three liners in one notification records
                    // three separate additions.
                    FixupChangeTrackerForAddedItemOneToMany(item, "DrillLiners");
                }
            }

            if (e.OldItems != null)
            {
                foreach (DrillLiner item in e.OldItems)
                {
                    PocoInstance.DrillLiners.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "DrillLiners");
                }
            }
        }

        /// <summary>
        /// Mirrors DrillLostCirculation children between the two DrillLostCirculations collections.
        /// </summary>
        private void FixupDrillLostCirculations(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (DrillLostCirculation item in e.NewItems)
                {
                    PocoInstance.DrillLostCirculations.Add(item.PocoInstance);
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "DrillLostCirculations");
                }
            }

            // Removals are handled after additions, so in a Replace the new item is linked before
            // the old one is unlinked.
            if (e.OldItems != null)
            {
                foreach (DrillLostCirculation item in e.OldItems)
                {
                    PocoInstance.DrillLostCirculations.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "DrillLostCirculations");
                }
            }
        }

        /// <summary>
        /// Mirrors DrillMudReport children between the two DrillMudReports collections.
        /// </summary>
        private void FixupDrillMudReports(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Returns before either list is read, so this handler reports no change to the tracker
            // during deserialization.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (DrillMudReport item in e.NewItems)
                {
                    PocoInstance.DrillMudReports.Add(item.PocoInstance);
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "DrillMudReports");
                }
            }

            if (e.OldItems != null)
            {
                foreach (DrillMudReport item in e.OldItems)
                {
                    PocoInstance.DrillMudReports.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "DrillMudReports");
                }
            }
        }

        /// <summary>
        /// Mirrors FormationTestHeader children between the two FormationTestHeaders collections.
        /// </summary>
        private void FixupFormationTestHeaders(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (FormationTestHeader item in e.NewItems)
                {
                    PocoInstance.FormationTestHeaders.Add(item.PocoInstance);
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "FormationTestHeaders");
                }
            }

            if (e.OldItems != null)
            {
                foreach (FormationTestHeader item in e.OldItems)
                {
                    // The stored object is removed even if the child now belongs to another
                    // borehole; only the entity link depends on the ReferenceEquals test below.
                    PocoInstance.FormationTestHeaders.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "FormationTestHeaders");
                }
            }
        }

        /// <summary>
        /// Mirrors PickedInterval children between the two PickedIntervals collections.
        /// </summary>
        private void FixupPickedIntervals(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PickedInterval item in e.NewItems)
                {
                    // A null element in NewItems passes the cast but throws here on
                    // item.PocoInstance, before its link is set.
                    PocoInstance.PickedIntervals.Add(item.PocoInstance);
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "PickedIntervals");
                }
            }

            if (e.OldItems != null)
            {
                foreach (PickedInterval item in e.OldItems)
                {
                    PocoInstance.PickedIntervals.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "PickedIntervals");
                }
            }
        }

        /// <summary>
        /// Mirrors ProductionTestHeader children between the two ProductionTestHeaders collections.
        /// </summary>
        private void FixupProductionTestHeaders(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ProductionTestHeader item in e.NewItems)
                {
                    PocoInstance.ProductionTestHeaders.Add(item.PocoInstance);
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "ProductionTestHeaders");
                }
            }

            if (e.OldItems != null)
            {
                foreach (ProductionTestHeader item in e.OldItems)
                {
                    PocoInstance.ProductionTestHeaders.Remove(item.PocoInstance);
                    // ReferenceEquals compares identity, so a different object standing for the
                    // same borehole does not count as this one and stays linked.
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "ProductionTestHeaders");
                }
            }
        }

        /// <summary>
        /// Mirrors Synthetic children between the two Synthetics collections, with the same add,
        /// link and record steps as the handlers above.
        /// </summary>
        private void FixupSynthetics(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Synthetic item in e.NewItems)
                {
                    PocoInstance.Synthetics.Add(item.PocoInstance);
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "Synthetics");
                }
            }

            if (e.OldItems != null)
            {
                foreach (Synthetic item in e.OldItems)
                {
                    PocoInstance.Synthetics.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "Synthetics");
                }
            }
        }

        /// <summary>
        /// For BoreholeFootage the other end is shown: setting item.Borehole = this runs
        /// BoreholeFootage.FixupBorehole, which removes the child from its previous borehole's
        /// list, skips re-adding it here because Contains is already true, and copies this Id into
        /// BoreholeId.
        /// </summary>
        private void FixupBoreholeFootage(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (BoreholeFootage item in e.NewItems)
                {
                    PocoInstance.BoreholeFootage.Add(item.PocoInstance);
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "BoreholeFootage");
                }
            }

            if (e.OldItems != null)
            {
                foreach (BoreholeFootage item in e.OldItems)
                {
                    PocoInstance.BoreholeFootage.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        // Setting null makes BoreholeFootage.FixupBorehole call Remove on this
                        // collection again, with the item already gone, and leaves the item's
                        // BoreholeId at its old value.
                        item.Borehole = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "BoreholeFootage");
                }
            }
        }

        /// <summary>
        /// Mirrors BoreholeTownshipRange children between the two BoreholeTownshipRange
        /// collections.
        /// </summary>
        private void FixupBoreholeTownshipRange(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (BoreholeTownshipRange item in e.NewItems)
                {
                    PocoInstance.BoreholeTownshipRange.Add(item.PocoInstance);
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "BoreholeTownshipRange");
                }
            }

            if (e.OldItems != null)
            {
                foreach (BoreholeTownshipRange item in e.OldItems)
                {
                    PocoInstance.BoreholeTownshipRange.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "BoreholeTownshipRange");
                }
            }
        }

        /// <summary>
        /// Mirrors BoreholeLandingFootage children between the two BoreholeLandingFootage
        /// collections.
        /// </summary>
        private void FixupBoreholeLandingFootage(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (BoreholeLandingFootage item in e.NewItems)
                {
                    PocoInstance.BoreholeLandingFootage.Add(item.PocoInstance);
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "BoreholeLandingFootage");
                }
            }

            if (e.OldItems != null)
            {
                foreach (BoreholeLandingFootage item in e.OldItems)
                {
                    PocoInstance.BoreholeLandingFootage.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "BoreholeLandingFootage");
                }
            }
        }

        /// <summary>
        /// Mirrors BoreholeTexas children between the two BoreholeTexas collections.
        /// </summary>
        private void FixupBoreholeTexas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (BoreholeTexas item in e.NewItems)
                {
                    PocoInstance.BoreholeTexas.Add(item.PocoInstance);
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "BoreholeTexas");
                }
            }

            if (e.OldItems != null)
            {
                foreach (BoreholeTexas item in e.OldItems)
                {
                    PocoInstance.BoreholeTexas.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "BoreholeTexas");
                }
            }
        }

        /// <summary>
        /// Mirrors BoreholeNEandOhio children between the two BoreholeNEandOhio collections.
        /// </summary>
        private void FixupBoreholeNEandOhio(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (BoreholeNEandOhio item in e.NewItems)
                {
                    PocoInstance.BoreholeNEandOhio.Add(item.PocoInstance);
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "BoreholeNEandOhio");
                }
            }

            if (e.OldItems != null)
            {
                foreach (BoreholeNEandOhio item in e.OldItems)
                {
                    PocoInstance.BoreholeNEandOhio.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "BoreholeNEandOhio");
                }
            }
        }

        /// <summary>
        /// Mirrors BoreholeOffshore children between the two BoreholeOffshore collections; it is
        /// the last of the sixteen handlers.
        /// </summary>
        private void FixupBoreholeOffshore(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (BoreholeOffshore item in e.NewItems)
                {
                    PocoInstance.BoreholeOffshore.Add(item.PocoInstance);
                    item.Borehole = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "BoreholeOffshore");
                }
            }

            if (e.OldItems != null)
            {
                foreach (BoreholeOffshore item in e.OldItems)
                {
                    PocoInstance.BoreholeOffshore.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Borehole, this))
                    {
                        item.Borehole = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "BoreholeOffshore");
                }
            }
        }

        internal void ValidateEntity()
        {
        }

        /// <summary>
        /// While set, the borehole's well symbol may not be changed. Until it is set, it reads the
        /// well symbol lock bit of the stored Flags.
        /// </summary>
        public bool WellSymbolLock
        {
            // Before any change through the setter, the value comes from Flags: a null Flags
            // counts as 0, so the lock reads false; otherwise it is true when any bit of
            // WellSymbloLockBitMask is set. After a change, the cached _wellSymbolLock is returned
            // and Flags is no longer read.
            get { return _hasWellSymbolLockChanged ? _wellSymbolLock : ((Flags ?? 0) & WellSymbloLockBitMask) != 0; }
            set
            {
                // Comparing with the getter makes assigning the current value a no-op, so that
                // assignment does not set the changed flag. Flags itself is never written here.
                if (WellSymbolLock != value)
                {
                    _wellSymbolLock = value;
                    // Once true, it stays true: with the stored lock true, setting false and then
                    // true again leaves the flag set even though the value matches Flags.
                    _hasWellSymbolLockChanged = true;
                }
            }
        }

        internal bool HasWellSymbolLockChanged
        {
            get { return _hasWellSymbolLockChanged; }
        }

        internal bool IsWellSymbolHasChanged()
        {
            // True as soon as the change tracker holds an original value for SymbolId; it checks
            // only that the key exists, so a symbol changed and then set back still counts as
            // changed.
            return ChangeTracker.OriginalValues.ContainsKey("SymbolId");
        }
    }
}
