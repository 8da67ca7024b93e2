/*
 * Wraps a stored zone attribute definition record in a tracked entity that links to one Zone and
 * owns three child collections of date, float and text attribute values. Each collection is built
 * lazily from the record's items, and afterwards a change handler copies every add or remove back
 * into the record's list, sets or clears the child's back-reference, and tells the change tracker.
 * Zone and ZoneId are kept in step in the same way as other reference pairs: assigning Zone copies
 * its Id, and a differing ZoneId drops the link. GetZoneAttributeTypeFromVariantType maps the
 * stored variant type to the kind of attribute value.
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
    /// The zone attribute definition entity over the stored ZoneAttributeDefinition, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class ZoneAttributeDefinition : CallemexEntity
    {
        /// <summary>
        /// The record every property and collection reads from, and the one that the collection
        /// handlers update.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.ZoneAttributeDefinition PocoInstance;

        public ZoneAttributeDefinition()
        {
            InitializeNewEntity();
        }

        internal ZoneAttributeDefinition(GARRALIN.Kingdom.POCO.ZoneAttributeDefinition poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.ZoneAttributeDefinition();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ZoneAttributeDefinition, GARRALIN.Kingdom.POCO.ZoneAttributeDefinition, TResult>(kingdomQueryable as IKingdomQueryable<ZoneAttributeDefinition>, originalExpression as Expression<Func<ZoneAttributeDefinition, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ZoneAttributeDefinition, GARRALIN.Kingdom.POCO.ZoneAttributeDefinition, TEntity>(kingdomQueryable as IKingdomQueryable<ZoneAttributeDefinition>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "ZoneAttributeDefinitionSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cache of the wrapped Zone, filled on first read when the record has a zone.
        /// </summary>
        private Zone _zone;

        [DataMember]
        public Zone Zone
        {
            get
            {
                if (_zone == null && PocoInstance.Zone != null)
                {
                    _zone = PocoInstance.Zone.GetOrCreateEntity<Zone>();
                }

                return _zone;
            }
            set
            {
                // Reading Zone here fills the cache before the comparison; a null assignment
                // always runs, so the original value is recorded and the change raised even when
                // Zone was already null.
                if (!ReferenceEquals(Zone, value) || value == null)
                {
                    var previousValue = _zone;
                    _zone = value;
                    PocoInstance.Zone = value == null ? null : value.PocoInstance;
                    FixupZone(previousValue);
                    OnNavigationPropertyChanged("Zone");
                }
            }
        }

        /// <summary>
        /// Skipped while deserializing. Otherwise a non-null Zone's Id is copied into ZoneId, a
        /// null Zone leaves ZoneId unchanged, and the replaced Zone is recorded as the original
        /// value only when change tracking is on.
        /// </summary>
        private void FixupZone(Zone previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Zone != null)
            {

                ZoneId = Zone.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Zone", previousValue);
            }
        }

        /// <summary>
        /// Entity-side view of the record's date values; it stays null until first read.
        /// </summary>
        private TrackableCollection<ZoneAttributeDate> _zoneAttributeDates;

        [DataMember]
        internal TrackableCollection<ZoneAttributeDate> ZoneAttributeDates
        {
            // Built once on first read by wrapping each record item as an entity. The handler is
            // attached only after this fill, so the initial adds do not run
            // FixupZoneAttributeDates and do not add the same records to the record's list a
            // second time.
            get
            {
                if (_zoneAttributeDates == null)
                {
                    _zoneAttributeDates = new TrackableCollection<ZoneAttributeDate>();
                    foreach (var item in PocoInstance.ZoneAttributeDates)
                    {
                        _zoneAttributeDates.Add(item.GetOrCreateEntity<ZoneAttributeDate>());
                    }

                    _zoneAttributeDates.CollectionChanged += FixupZoneAttributeDates;
                }

                return _zoneAttributeDates;
            }
        }

        /// <summary>
        /// A Replace event carries both NewItems and OldItems, so both branches run and the
        /// record's list ends up with the new record in place of the old one. Nothing is mirrored
        /// during deserialization.
        /// </summary>
        private void FixupZoneAttributeDates(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ZoneAttributeDate item in e.NewItems)
                {
                    PocoInstance.ZoneAttributeDates.Add(item.PocoInstance);
                    item.ZoneAttributeDefinition = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "ZoneAttributeDates");
                }
            }

            if (e.OldItems != null)
            {
                foreach (ZoneAttributeDate item in e.OldItems)
                {
                    PocoInstance.ZoneAttributeDates.Remove(item.PocoInstance);
                    // The back-reference is cleared only if it still points here, so an item that
                    // has already been given another definition keeps its new parent.
                    if (ReferenceEquals(item.ZoneAttributeDefinition, this))
                    {
                        item.ZoneAttributeDefinition = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "ZoneAttributeDates");
                }
            }
        }

        /// <summary>
        /// Float values, built lazily in the same way as the date collection.
        /// </summary>
        private TrackableCollection<ZoneAttributeFloat> _zoneAttributeFloats;

        [DataMember]
        internal TrackableCollection<ZoneAttributeFloat> ZoneAttributeFloats
        {
            get
            {
                if (_zoneAttributeFloats == null)
                {
                    // As with dates, the handler is attached after the fill so that the existing
                    // records are not added to the record's list again.
                    _zoneAttributeFloats = new TrackableCollection<ZoneAttributeFloat>();
                    foreach (var item in PocoInstance.ZoneAttributeFloats)
                    {
                        _zoneAttributeFloats.Add(item.GetOrCreateEntity<ZoneAttributeFloat>());
                    }

                    _zoneAttributeFloats.CollectionChanged += FixupZoneAttributeFloats;
                }

                return _zoneAttributeFloats;
            }
        }

        /// <summary>
        /// Uses the same mirroring as for dates: records follow the entity collection, and a
        /// removed item loses its parent only when that parent is this definition.
        /// </summary>
        private void FixupZoneAttributeFloats(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ZoneAttributeFloat item in e.NewItems)
                {
                    PocoInstance.ZoneAttributeFloats.Add(item.PocoInstance);
                    item.ZoneAttributeDefinition = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "ZoneAttributeFloats");
                }
            }

            if (e.OldItems != null)
            {
                foreach (ZoneAttributeFloat item in e.OldItems)
                {
                    PocoInstance.ZoneAttributeFloats.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.ZoneAttributeDefinition, this))
                    {
                        item.ZoneAttributeDefinition = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "ZoneAttributeFloats");
                }
            }
        }

        /// <summary>
        /// Text values, built lazily in the same way as the date and float collections.
        /// </summary>
        private TrackableCollection<ZoneAttributeText> _zoneAttributeTexts;

        [DataMember]
        internal TrackableCollection<ZoneAttributeText> ZoneAttributeTexts
        {
            get
            {
                if (_zoneAttributeTexts == null)
                {
                    _zoneAttributeTexts = new TrackableCollection<ZoneAttributeText>();
                    foreach (var item in PocoInstance.ZoneAttributeTexts)
                    {
                        _zoneAttributeTexts.Add(item.GetOrCreateEntity<ZoneAttributeText>());
                    }

                    _zoneAttributeTexts.CollectionChanged += FixupZoneAttributeTexts;
                }

                return _zoneAttributeTexts;
            }
        }

        /// <summary>
        /// Mirrors changes to the text collection into the record and the change tracker, with the
        /// same guarded back-reference clearing on removal.
        /// </summary>
        private void FixupZoneAttributeTexts(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ZoneAttributeText item in e.NewItems)
                {
                    PocoInstance.ZoneAttributeTexts.Add(item.PocoInstance);
                    item.ZoneAttributeDefinition = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "ZoneAttributeTexts");
                }
            }

            if (e.OldItems != null)
            {
                foreach (ZoneAttributeText item in e.OldItems)
                {
                    PocoInstance.ZoneAttributeTexts.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.ZoneAttributeDefinition, this))
                    {
                        item.ZoneAttributeDefinition = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "ZoneAttributeTexts");
                }
            }
        }

        [DataMember]
        public int ZoneId
        {
            get { return GetPropertyValue("ZoneId", PocoInstance.ZoneId); }
            // ResetZone is passed as the reset callback for this reference id.
            set { ValidateIntReferenceIdProperty("ZoneId", ZoneId, value, PocoInstance.ZoneId, p => PocoInstance.ZoneId = p, resetReference: ResetZone); }
        }

        /// <summary>
        /// Clears the Zone link when it is called with an id other than the linked zone's. Example:
        /// Zone with Id 3 is linked and ZoneId is set to 5, so Zone becomes null; FixupZone then
        /// sees null and leaves ZoneId at 5.
        /// </summary>
        private void ResetZone(int newValue)
        {
            if (!IsDeserializing && Zone != null && Zone.Id != newValue)
            {
                Zone = null;
            }
        }

        [DataMember]
        public int? VariantType
        {
            get { return GetPropertyValue("VariantType", PocoInstance.VariantType); }
            // Stored as a plain nullable int; GetZoneAttributeTypeFromVariantType reads it back as
            // a VariantType value.
            set { ValidateIntNonReferenceIdProperty("VariantType", VariantType, value, PocoInstance.VariantType, p => PocoInstance.VariantType = p); }
        }

        /// <summary>
        /// A null id list returns an empty collection; every id, including a repeated one, gets its
        /// own deleted entity.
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

        /// <summary>
        /// The constructor marks the new entity as added with a fresh record before Id is set and
        /// MarkAsDeleted is applied.
        /// </summary>
        internal static ZoneAttributeDefinition CreateEntityAsDeleted(int id)
        {
            var entity = new ZoneAttributeDefinition { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }

        /// <summary>
        /// The kind of value the attributes of this definition hold, from its variant type.
        /// </summary>
        internal ZoneAttributeType GetZoneAttributeTypeFromVariantType()
        {
            // The nullable cast keeps null as null, so a missing VariantType falls to default and
            // gives Unknown, as does any value outside the three listed cases.
            switch ((Callemex.VariantType?)VariantType)
            {
                case Callemex.VariantType.Double:
                    return ZoneAttributeType.Float;
                case Callemex.VariantType.DateTime:
                    return ZoneAttributeType.Date;
                case Callemex.VariantType.String:
                    return ZoneAttributeType.Text;
                default:
                    return ZoneAttributeType.Unknown;
            }
        }
    }
}
