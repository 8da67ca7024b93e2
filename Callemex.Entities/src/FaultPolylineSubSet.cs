/*
 * Wraps a stored fault polyline subset record, exposing its abbreviation, description, name and
 * owning author through the base entity's property checks. It owns a one-to-many collection of
 * subset settings. That collection is built lazily from the record's list, and from then on its
 * change handler mirrors every add and remove into the record, the child's back reference and the
 * change tracker.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.Specialized;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The fault polyline sub set entity over the stored FaultPolylineSubSet, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class FaultPolylineSubSet : CallemexEntity
    {
        /// <summary>
        /// The stored record behind this entity; the settings collection mirrors into its list.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.FaultPolylineSubSet PocoInstance;

        /// <summary>
        /// A new subset: an empty record is created and registered as added, pending a create.
        /// </summary>
        public FaultPolylineSubSet()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a record already loaded from the store, so it starts unchanged.
        /// </summary>
        internal FaultPolylineSubSet(GARRALIN.Kingdom.POCO.FaultPolylineSubSet poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.FaultPolylineSubSet();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // The `as` casts give null instead of throwing when the types do not match
            // FaultPolylineSubSet.
            return new SelectedKingdomQueryable<FaultPolylineSubSet, GARRALIN.Kingdom.POCO.FaultPolylineSubSet, TResult>(kingdomQueryable as IKingdomQueryable<FaultPolylineSubSet>, originalExpression as Expression<Func<FaultPolylineSubSet, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<FaultPolylineSubSet, GARRALIN.Kingdom.POCO.FaultPolylineSubSet, TEntity>(kingdomQueryable as IKingdomQueryable<FaultPolylineSubSet>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            // The entity set name repeats "Set" because the type name already ends with it.
            get { return "FaultPolylineSubSetSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Null until FaultPolylineSubSetSettings is first read.
        /// </summary>
        private TrackableCollection<FaultPolylineSubSetSetting> _faultPolylineSubSetSettings;

        [DataMember]
        internal TrackableCollection<FaultPolylineSubSetSetting> FaultPolylineSubSetSettings
        {
            get
            {
                if (_faultPolylineSubSetSettings == null)
                {
                    // Existing child records are wrapped and added before the handler is attached.
                    // Loading them therefore neither duplicates them in the record nor reports
                    // them as changes.
                    _faultPolylineSubSetSettings = new TrackableCollection<FaultPolylineSubSetSetting>();
                    foreach (var item in PocoInstance.FaultPolylineSubSetSettings)
                    {
                        _faultPolylineSubSetSettings.Add(item.GetOrCreateEntity<FaultPolylineSubSetSetting>());
                    }

                    _faultPolylineSubSetSettings.CollectionChanged += FixupFaultPolylineSubSetSettings;
                }

                return _faultPolylineSubSetSettings;
            }
        }

        /// <summary>
        /// Runs on every later add or remove on FaultPolylineSubSetSettings.
        /// </summary>
        private void FixupFaultPolylineSubSetSettings(object sender, NotifyCollectionChangedEventArgs e)
        {
            // During deserialization nothing is mirrored into the record, the back references or
            // the tracker.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (FaultPolylineSubSetSetting item in e.NewItems)
                {
                    // Record first, then the child's back reference, then the tracker entry under
                    // the collection name.
                    PocoInstance.FaultPolylineSubSetSettings.Add(item.PocoInstance);
                    item.FaultPolylineSubSet = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "FaultPolylineSubSetSettings");
                }
            }

            if (e.OldItems != null)
            {
                foreach (FaultPolylineSubSetSetting item in e.OldItems)
                {
                    PocoInstance.FaultPolylineSubSetSettings.Remove(item.PocoInstance);
                    // The back reference is cleared only if it still points here, so a child
                    // already reassigned to another subset keeps its new parent.
                    if (ReferenceEquals(item.FaultPolylineSubSet, this))
                    {
                        item.FaultPolylineSubSet = null;
                    }

                    // The removal is reported to the tracker whether or not the back reference was
                    // cleared.
                    FixupChangeTrackerForRemovedItemOneToMany(item, "FaultPolylineSubSetSettings");
                }
            }
        }

        [DataMember]
        public string Abbreviation
        {
            get { return GetPropertyValue("Abbreviation", PocoInstance.Abbreviation); }
            // Each setter passes the name, the current value, the new value, the stored value and
            // a record-writing lambda; the remaining arguments go to the base check as they stand.
            set { ValidateStringProperty("Abbreviation", Abbreviation, value, PocoInstance.Abbreviation, true, 0, false, p => PocoInstance.Abbreviation = p); }
        }

        [DataMember]
        public string Description
        {
            get { return GetPropertyValue("Description", PocoInstance.Description); }
            set { ValidateStringProperty("Description", Description, value, PocoInstance.Description, true, 0, false, p => PocoInstance.Description = p); }
        }

        [DataMember]
        public string Name
        {
            get { return GetPropertyValue("Name", PocoInstance.Name); }
            set { ValidateStringProperty("Name", Name, value, PocoInstance.Name, true, 0, false, p => PocoInstance.Name = p); }
        }

        [DataMember]
        public int OwningAuthorId
        {
            get { return GetPropertyValue("OwningAuthorId", PocoInstance.OwningAuthorId); }
            // Checked as a plain integer, not as a reference id, so no linked entity is reset when
            // it changes.
            set { ValidateIntNonReferenceIdProperty("OwningAuthorId", OwningAuthorId, value, PocoInstance.OwningAuthorId, p => PocoInstance.OwningAuthorId = p); }
        }

        internal void ValidateEntity()
        {
        }
    }
}
