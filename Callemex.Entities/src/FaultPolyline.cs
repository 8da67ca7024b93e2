/*
 * Wraps a stored fault polyline record and keeps its links in step between entities and records.
 * These cover the one-to-many line and symbol settings and the many-to-one polyline name with its
 * id. Each settings collection is built lazily from the record's list; after that its change
 * handler mirrors adds and removes into the record, sets or clears the child's back reference and
 * informs the change tracker. The name reference and the name id keep each other consistent:
 * setting the reference copies its id, and setting a different id drops the reference. Static
 * helpers build placeholder entities marked as deleted from bare ids.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The fault polyline entity over the stored FaultPolyline, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class FaultPolyline : CallemexEntity
    {
        /// <summary>
        /// The stored record behind this entity; the settings collections and the name reference
        /// mirror into its own lists and reference.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.FaultPolyline PocoInstance;

        public FaultPolyline()
        {
            InitializeNewEntity();
        }

        internal FaultPolyline(GARRALIN.Kingdom.POCO.FaultPolyline poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.FaultPolyline();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<FaultPolyline, GARRALIN.Kingdom.POCO.FaultPolyline, TResult>(kingdomQueryable as IKingdomQueryable<FaultPolyline>, originalExpression as Expression<Func<FaultPolyline, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<FaultPolyline, GARRALIN.Kingdom.POCO.FaultPolyline, TEntity>(kingdomQueryable as IKingdomQueryable<FaultPolyline>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            // Exposes the record to the base entity under its shared interface.
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "FaultPolylineSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Null until LineSettings is first read.
        /// </summary>
        private TrackableCollection<LineSetting> _lineSettings;

        [DataMember]
        internal TrackableCollection<LineSetting> LineSettings
        {
            get
            {
                if (_lineSettings == null)
                {
                    // Existing child records are wrapped and added before the handler is attached.
                    // Loading them therefore neither adds them to the record a second time nor
                    // reports them to the change tracker.
                    _lineSettings = new TrackableCollection<LineSetting>();
                    foreach (var item in PocoInstance.LineSettings)
                    {
                        _lineSettings.Add(item.GetOrCreateEntity<LineSetting>());
                    }

                    _lineSettings.CollectionChanged += FixupLineSettings;
                }

                return _lineSettings;
            }
        }

        /// <summary>
        /// Runs on every later add or remove on LineSettings.
        /// </summary>
        private void FixupLineSettings(object sender, NotifyCollectionChangedEventArgs e)
        {
            // During deserialization nothing is mirrored into the record, the back references or
            // the tracker.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (LineSetting item in e.NewItems)
                {
                    // Record first, then the child's back reference, then the tracker entry under
                    // the collection name "LineSettings".
                    PocoInstance.LineSettings.Add(item.PocoInstance);
                    item.FaultPolyline = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "LineSettings");
                }
            }

            if (e.OldItems != null)
            {
                foreach (LineSetting item in e.OldItems)
                {
                    PocoInstance.LineSettings.Remove(item.PocoInstance);
                    // The back reference is cleared only if it still points here, so a child
                    // already moved to another polyline keeps its new parent.
                    if (ReferenceEquals(item.FaultPolyline, this))
                    {
                        item.FaultPolyline = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "LineSettings");
                }
            }
        }

        private TrackableCollection<SymbolSetting> _symbolSettings;

        [DataMember]
        internal TrackableCollection<SymbolSetting> SymbolSettings
        {
            get
            {
                if (_symbolSettings == null)
                {
                    // Built the same way as LineSettings: items are added before the handler is
                    // hooked, so loading does not echo into the record.
                    _symbolSettings = new TrackableCollection<SymbolSetting>();
                    foreach (var item in PocoInstance.SymbolSettings)
                    {
                        _symbolSettings.Add(item.GetOrCreateEntity<SymbolSetting>());
                    }

                    _symbolSettings.CollectionChanged += FixupSymbolSettings;
                }

                return _symbolSettings;
            }
        }

        /// <summary>
        /// Mirrors SymbolSettings changes exactly as FixupLineSettings does for line settings.
        /// </summary>
        private void FixupSymbolSettings(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (SymbolSetting item in e.NewItems)
                {
                    PocoInstance.SymbolSettings.Add(item.PocoInstance);
                    item.FaultPolyline = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "SymbolSettings");
                }
            }

            if (e.OldItems != null)
            {
                foreach (SymbolSetting item in e.OldItems)
                {
                    PocoInstance.SymbolSettings.Remove(item.PocoInstance);
                    // Same guard as for line settings: a child now owned by another polyline is
                    // left pointing there.
                    if (ReferenceEquals(item.FaultPolyline, this))
                    {
                        item.FaultPolyline = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "SymbolSettings");
                }
            }
        }

        /// <summary>
        /// Cached name entity; filled from the record on first read or by the setter.
        /// </summary>
        private FaultPolylineName _faultPolylineName;

        [DataMember]
        public FaultPolylineName FaultPolylineName
        {
            get
            {
                // Stays null while the record has no name; otherwise the record's name is wrapped
                // once and reused.
                if (_faultPolylineName == null && PocoInstance.FaultPolylineName != null)
                {
                    _faultPolylineName = PocoInstance.FaultPolylineName.GetOrCreateEntity<FaultPolylineName>();
                }

                return _faultPolylineName;
            }
            set
            {
                // Runs when the reference changes, and also for every null assignment even when
                // already null. Clearing therefore always writes the record and raises the change
                // notification.
                if (!ReferenceEquals(FaultPolylineName, value) || value == null)
                {
                    // The getter call in the condition has already filled this field from the
                    // record, so this holds the real previous name.
                    var previousValue = _faultPolylineName;
                    _faultPolylineName = value;
                    // The record's reference is kept matching the entity reference.
                    PocoInstance.FaultPolylineName = value == null ? null : value.PocoInstance;
                    FixupFaultPolylineName(previousValue);
                    OnNavigationPropertyChanged("FaultPolylineName");
                }
            }
        }

        private void FixupFaultPolylineName(FaultPolylineName previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Copies the new name's id. For a name with Id 7, setting FaultPolylineNameId to 7
            // passes 7 to ResetFaultPolylineName, which finds the ids equal and keeps the
            // reference.
            if (FaultPolylineName != null)
            {

                FaultPolylineNameId = FaultPolylineName.Id;
            }

            // The previous name is recorded only while tracking is on, so changes made before then
            // cannot be reverted by the tracker.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("FaultPolylineName", previousValue);
            }
        }

        [DataMember]
        public int FaultPolylineNameId
        {
            get { return GetPropertyValue("FaultPolylineNameId", PocoInstance.FaultPolylineNameId); }
            // ResetFaultPolylineName is handed to the base check, so the loaded reference can be
            // dropped when the id no longer matches it.
            set { ValidateIntReferenceIdProperty("FaultPolylineNameId", FaultPolylineNameId, value, PocoInstance.FaultPolylineNameId, p => PocoInstance.FaultPolylineNameId = p, resetReference: ResetFaultPolylineName); }
        }

        private void ResetFaultPolylineName(int newValue)
        {
            // A mismatch clears the name through its setter. For example, with a name of Id 7
            // loaded, setting the id to 9 clears the reference and the record's name, leaving only
            // the id 9. A matching id, deserialization, or a missing name leaves everything as is.
            if (!IsDeserializing && FaultPolylineName != null && FaultPolylineName.Id != newValue)
            {
                FaultPolylineName = null;
            }
        }

        /// <summary>
        /// A null list gives an empty collection; a duplicate id gives two separate entities with
        /// that id.
        /// </summary>
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            var entities = new Collection<CallemexEntity>();
            if (ids == null)
            {
                return entities;
            }

            foreach (var id in ids)
            {
                entities.Add(CreateEntityAsDeleted(id));
            }

            return entities;
        }

        internal static FaultPolyline CreateEntityAsDeleted(int id)
        {
            // The constructor first sets the entity up as a new, added record; only the id is then
            // set, and it is marked deleted.
            var entity = new FaultPolyline { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
