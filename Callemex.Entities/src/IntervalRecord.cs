/*
 * Wraps a stored interval record in a change-tracked entity that ties a borehole and an interval
 * name to three lazily built value collections: numeric, text and time. The Borehole reference is
 * kept consistent from both sides. Changing it moves this record out of the old borehole's
 * IntervalRecords and into the new one's, then copies the id. The collections follow the same
 * pattern as on IntervalAttribute, but their handlers set each child's IntervalRecord
 * back-reference, so a value entity can be linked to both an attribute and a record.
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
    /// The interval record entity over the stored IntervalRecord, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class IntervalRecord : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.IntervalRecord PocoInstance;

        /// <summary>
        /// A new record starts as Added with the Create option and a fresh stored record.
        /// </summary>
        public IntervalRecord()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps an existing stored record, starting Unchanged with no CRUD option.
        /// </summary>
        internal IntervalRecord(GARRALIN.Kingdom.POCO.IntervalRecord poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.IntervalRecord();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The as casts give null when the queryable or the expression is not typed for
        /// IntervalRecord.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<IntervalRecord, GARRALIN.Kingdom.POCO.IntervalRecord, TResult>(kingdomQueryable as IKingdomQueryable<IntervalRecord>, originalExpression as Expression<Func<IntervalRecord, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<IntervalRecord, GARRALIN.Kingdom.POCO.IntervalRecord, TEntity>(kingdomQueryable as IKingdomQueryable<IntervalRecord>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "IntervalRecordSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cache of the owning borehole, loaded from the stored record on first read.
        /// </summary>
        private Borehole _borehole;

        [DataMember]
        public Borehole Borehole
        {
            get
            {
                if (_borehole == null && PocoInstance.Borehole != null)
                {
                    _borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }

                return _borehole;
            }
            set
            {
                // The getter is read before previousValue is taken, so the cache is loaded and the
                // fixup knows the old borehole. Only a repeat of the same non-null borehole is
                // skipped.
                if (!ReferenceEquals(Borehole, value) || value == null)
                {
                    var previousValue = _borehole;
                    _borehole = value;
                    PocoInstance.Borehole = value == null ? null : value.PocoInstance;
                    FixupBorehole(previousValue);
                    OnNavigationPropertyChanged("Borehole");
                }
            }
        }

        /// <summary>
        /// Keeps both sides in step: the record leaves the previous borehole's IntervalRecords,
        /// joins the new borehole's list if not already there, and takes its Id. For example,
        /// moving from borehole Id 3 to Id 8 removes it from borehole 3's list, adds it to borehole
        /// 8's, sets BoreholeId to 8 and records borehole 3 as the original value.
        /// </summary>
        private void FixupBorehole(Borehole previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Assigning null still takes the record out of its old borehole's list, but leaves
            // BoreholeId as it was.
            if (previousValue != null)
            {
                previousValue.IntervalRecords.Remove(this);
            }

            if (Borehole != null)
            {
                // The Contains check keeps a borehole's list from holding this record twice.
                if (!Borehole.IntervalRecords.Contains(this))
                {
                    Borehole.IntervalRecords.Add(this);
                }

                BoreholeId = Borehole.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Borehole", previousValue);
            }
        }

        [DataMember]
        public int BoreholeId
        {
            get { return GetPropertyValue("BoreholeId", PocoInstance.BoreholeId); }
            // ResetBorehole is handed over as the reset callback for this id.
            set { ValidateIntReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p, resetReference: ResetBorehole); }
        }

        /// <summary>
        /// Clears the borehole when BoreholeId is set to a different id. Through the Borehole
        /// setter, this also takes the record out of that borehole's IntervalRecords. An id equal
        /// to the current Id leaves it in place.
        /// </summary>
        private void ResetBorehole(int newValue)
        {
            if (!IsDeserializing && Borehole != null && Borehole.Id != newValue)
            {
                Borehole = null;
            }
        }

        /// <summary>
        /// Cache of the interval name, loaded from the stored record on first read.
        /// </summary>
        private IntervalName _intervalName;

        [DataMember]
        public IntervalName IntervalName
        {
            get
            {
                if (_intervalName == null && PocoInstance.IntervalName != null)
                {
                    _intervalName = PocoInstance.IntervalName.GetOrCreateEntity<IntervalName>();
                }

                return _intervalName;
            }
            set
            {
                // Runs on a changed reference or on null; the getter loads the cache before
                // previousValue is taken.
                if (!ReferenceEquals(IntervalName, value) || value == null)
                {
                    var previousValue = _intervalName;
                    _intervalName = value;
                    PocoInstance.IntervalName = value == null ? null : value.PocoInstance;
                    FixupIntervalName(previousValue);
                    OnNavigationPropertyChanged("IntervalName");
                }
            }
        }

        /// <summary>
        /// Copies the name's Id into IntervalNameId and records the old reference. Unlike the
        /// borehole, no list on the name side is updated.
        /// </summary>
        private void FixupIntervalName(IntervalName previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (IntervalName != null)
            {

                IntervalNameId = IntervalName.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("IntervalName", previousValue);
            }
        }

        [DataMember]
        public int IntervalNameId
        {
            get { return GetPropertyValue("IntervalNameId", PocoInstance.IntervalNameId); }
            set { ValidateIntReferenceIdProperty("IntervalNameId", IntervalNameId, value, PocoInstance.IntervalNameId, p => PocoInstance.IntervalNameId = p, resetReference: ResetIntervalName); }
        }

        /// <summary>
        /// Drops the cached name only when the new id differs from its Id.
        /// </summary>
        private void ResetIntervalName(int newValue)
        {
            if (!IsDeserializing && IntervalName != null && IntervalName.Id != newValue)
            {
                IntervalName = null;
            }
        }

        /// <summary>
        /// Numeric values are wrapped lazily from the record, and the handler is attached after the
        /// fill so the stored records are not added twice.
        /// </summary>
        private TrackableCollection<IntervalNumericValue> _intervalNumericValues;

        [DataMember]
        internal TrackableCollection<IntervalNumericValue> IntervalNumericValues
        {
            get
            {
                if (_intervalNumericValues == null)
                {
                    _intervalNumericValues = new TrackableCollection<IntervalNumericValue>();
                    foreach (var item in PocoInstance.IntervalNumericValues)
                    {
                        _intervalNumericValues.Add(item.GetOrCreateEntity<IntervalNumericValue>());
                    }

                    _intervalNumericValues.CollectionChanged += FixupIntervalNumericValues;
                }

                return _intervalNumericValues;
            }
        }

        /// <summary>
        /// Mirrors numeric value adds and removes onto PocoInstance.IntervalNumericValues and onto
        /// each item's IntervalRecord. A removed item loses that reference only if it still points
        /// here.
        /// </summary>
        private void FixupIntervalNumericValues(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (IntervalNumericValue item in e.NewItems)
                {
                    PocoInstance.IntervalNumericValues.Add(item.PocoInstance);
                    item.IntervalRecord = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "IntervalNumericValues");
                }
            }

            if (e.OldItems != null)
            {
                foreach (IntervalNumericValue item in e.OldItems)
                {
                    PocoInstance.IntervalNumericValues.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.IntervalRecord, this))
                    {
                        item.IntervalRecord = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "IntervalNumericValues");
                }
            }
        }

        /// <summary>
        /// Text values are wrapped lazily, and the handler is attached only after the fill.
        /// </summary>
        private TrackableCollection<IntervalTextValue> _intervalTextValues;

        [DataMember]
        internal TrackableCollection<IntervalTextValue> IntervalTextValues
        {
            get
            {
                if (_intervalTextValues == null)
                {
                    _intervalTextValues = new TrackableCollection<IntervalTextValue>();
                    foreach (var item in PocoInstance.IntervalTextValues)
                    {
                        _intervalTextValues.Add(item.GetOrCreateEntity<IntervalTextValue>());
                    }

                    _intervalTextValues.CollectionChanged += FixupIntervalTextValues;
                }

                return _intervalTextValues;
            }
        }

        /// <summary>
        /// Mirrors text value changes onto the stored collection and onto each item's
        /// IntervalRecord, with the same ownership check on removal.
        /// </summary>
        private void FixupIntervalTextValues(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (IntervalTextValue item in e.NewItems)
                {
                    PocoInstance.IntervalTextValues.Add(item.PocoInstance);
                    item.IntervalRecord = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "IntervalTextValues");
                }
            }

            if (e.OldItems != null)
            {
                foreach (IntervalTextValue item in e.OldItems)
                {
                    PocoInstance.IntervalTextValues.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.IntervalRecord, this))
                    {
                        item.IntervalRecord = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "IntervalTextValues");
                }
            }
        }

        /// <summary>
        /// Time values are wrapped lazily, and the handler is attached only after the fill.
        /// </summary>
        private TrackableCollection<IntervalTimeValue> _intervalTimeValues;

        [DataMember]
        internal TrackableCollection<IntervalTimeValue> IntervalTimeValues
        {
            get
            {
                if (_intervalTimeValues == null)
                {
                    _intervalTimeValues = new TrackableCollection<IntervalTimeValue>();
                    foreach (var item in PocoInstance.IntervalTimeValues)
                    {
                        _intervalTimeValues.Add(item.GetOrCreateEntity<IntervalTimeValue>());
                    }

                    _intervalTimeValues.CollectionChanged += FixupIntervalTimeValues;
                }

                return _intervalTimeValues;
            }
        }

        /// <summary>
        /// Mirrors time value changes onto the stored collection and onto each item's
        /// IntervalRecord, with the same ownership check on removal.
        /// </summary>
        private void FixupIntervalTimeValues(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (IntervalTimeValue item in e.NewItems)
                {
                    PocoInstance.IntervalTimeValues.Add(item.PocoInstance);
                    item.IntervalRecord = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "IntervalTimeValues");
                }
            }

            if (e.OldItems != null)
            {
                foreach (IntervalTimeValue item in e.OldItems)
                {
                    PocoInstance.IntervalTimeValues.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.IntervalRecord, this))
                    {
                        item.IntervalRecord = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "IntervalTimeValues");
                }
            }
        }

        /// <summary>
        /// A null list gives an empty collection; every id, duplicates included, becomes its own
        /// deleted entity.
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
        /// The public constructor creates an Added record first; the id is set before MarkAsDeleted
        /// is called.
        /// </summary>
        internal static IntervalRecord CreateEntityAsDeleted(int id)
        {
            var entity = new IntervalRecord { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        /// <summary>
        /// No checks run for this entity.
        /// </summary>
        internal void ValidateEntity()
        {
        }
    }
}
