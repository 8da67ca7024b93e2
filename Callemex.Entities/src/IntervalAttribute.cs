/*
 * Wraps a stored interval attribute record (PocoInstance) in a change-tracked entity whose scalar
 * properties read from and write to that record through base-class helpers. Related data is
 * exposed in two ways. The first is a single IntervalName reference kept in step with
 * IntervalNameId. The second is four lazily built collections (display attributes and numeric,
 * text and time values); their change events push every add or remove down into the matching
 * record collection and onto the child's back-reference. The variant type decides which kind of
 * value the attribute holds, and a static check refuses any code outside the four interval types.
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
    /// The interval attribute entity over the stored IntervalAttribute, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class IntervalAttribute : CallemexEntity
    {
        /// <summary>
        /// The stored record that every property reads and writes; both constructors assign it
        /// before BaseInitialize runs.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.IntervalAttribute PocoInstance;

        /// <summary>
        /// A new attribute gets a fresh empty record and starts in the Added state with the Create
        /// option, unlike one built around a loaded record.
        /// </summary>
        public IntervalAttribute()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a record that already exists, starting Unchanged with no CRUD option; the given
        /// record object itself is kept as PocoInstance.
        /// </summary>
        internal IntervalAttribute(GARRALIN.Kingdom.POCO.IntervalAttribute poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.IntervalAttribute();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Builds a selected query that pairs this entity type with its stored record type. The
        /// queryable and the expression are converted with as, so if either is not typed for
        /// IntervalAttribute, the constructor receives null in its place.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<IntervalAttribute, GARRALIN.Kingdom.POCO.IntervalAttribute, TResult>(kingdomQueryable as IKingdomQueryable<IntervalAttribute>, originalExpression as Expression<Func<IntervalAttribute, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Same as the overload above, but with no selector expression; null is passed in its
        /// place.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<IntervalAttribute, GARRALIN.Kingdom.POCO.IntervalAttribute, TEntity>(kingdomQueryable as IKingdomQueryable<IntervalAttribute>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "IntervalAttributeSet"; }
        }

        /// <summary>
        /// This override clears no navigation properties.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cache of the wrapped display attributes; it stays null until DisplayAttributes is first
        /// read.
        /// </summary>
        private TrackableCollection<DisplayAttribute> _displayAttributes;

        [DataMember]
        internal TrackableCollection<DisplayAttribute> DisplayAttributes
        {
            get
            {
                // Built once. Every stored display attribute is wrapped with GetOrCreateEntity and
                // added before the handler is attached, so the initial fill raises no fixup and
                // does not add those records a second time to PocoInstance.DisplayAttributes.
                if (_displayAttributes == null)
                {
                    _displayAttributes = new TrackableCollection<DisplayAttribute>();
                    foreach (var item in PocoInstance.DisplayAttributes)
                    {
                        _displayAttributes.Add(item.GetOrCreateEntity<DisplayAttribute>());
                    }

                    _displayAttributes.CollectionChanged += FixupDisplayAttributes;
                }

                return _displayAttributes;
            }
        }

        /// <summary>
        /// Mirrors changes to the entity collection onto the stored record and the child's
        /// back-reference. On an add, the child's record joins PocoInstance.DisplayAttributes, the
        /// child points back here and the tracker records the add. On a remove, the record leaves
        /// that collection and the tracker records the removal.
        /// </summary>
        private void FixupDisplayAttributes(object sender, NotifyCollectionChangedEventArgs e)
        {
            // While deserializing, no record, back-reference or tracker change is made.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (DisplayAttribute item in e.NewItems)
                {
                    PocoInstance.DisplayAttributes.Add(item.PocoInstance);
                    item.IntervalAttribute = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "DisplayAttributes");
                }
            }

            if (e.OldItems != null)
            {
                foreach (DisplayAttribute item in e.OldItems)
                {
                    PocoInstance.DisplayAttributes.Remove(item.PocoInstance);
                    // The back-reference is cleared only if it still points here, so an item that
                    // has already been given another owner keeps it.
                    if (ReferenceEquals(item.IntervalAttribute, this))
                    {
                        item.IntervalAttribute = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "DisplayAttributes");
                }
            }
        }

        /// <summary>
        /// Cached interval name entity, filled lazily from the record.
        /// </summary>
        private IntervalName _intervalName;

        [DataMember]
        public IntervalName IntervalName
        {
            get
            {
                // Wraps the record's interval name on first read. While the record has none, the
                // getter returns null and checks the record again on the next read.
                if (_intervalName == null && PocoInstance.IntervalName != null)
                {
                    _intervalName = PocoInstance.IntervalName.GetOrCreateEntity<IntervalName>();
                }

                return _intervalName;
            }
            set
            {
                // The comparison goes through the getter, so the cache is loaded before
                // previousValue is taken. Assigning the reference already held does nothing, but
                // assigning null always runs, even when none was set.
                if (!ReferenceEquals(IntervalName, value) || value == null)
                {
                    var previousValue = _intervalName;
                    _intervalName = value;
                    // The record's reference changes along with the cache, so both point at the
                    // same name.
                    PocoInstance.IntervalName = value == null ? null : value.PocoInstance;
                    FixupIntervalName(previousValue);
                    OnNavigationPropertyChanged("IntervalName");
                }
            }
        }

        /// <summary>
        /// After a reference change, copies the name's Id into IntervalNameId and, when tracking is
        /// on, records the previous reference as an original value. Assigning null leaves
        /// IntervalNameId at its old value.
        /// </summary>
        private void FixupIntervalName(IntervalName previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (IntervalName != null)
            {

                // The id setter passes ResetIntervalName as its reset callback. That callback
                // compares against IntervalName.Id, which this line has just copied, so it leaves
                // the new reference in place.
                IntervalNameId = IntervalName.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("IntervalName", previousValue);
            }
        }

        /// <summary>
        /// Read and written through base helpers that take the property name, the current and
        /// stored values and, for writes, a setter into the record plus the reset callback.
        /// </summary>
        [DataMember]
        public int IntervalNameId
        {
            get { return GetPropertyValue("IntervalNameId", PocoInstance.IntervalNameId); }
            set { ValidateIntReferenceIdProperty("IntervalNameId", IntervalNameId, value, PocoInstance.IntervalNameId, p => PocoInstance.IntervalNameId = p, resetReference: ResetIntervalName); }
        }

        /// <summary>
        /// Drops the cached reference when the id is set to point at a different name. For example,
        /// with IntervalName Id 4, a new id of 9 clears it and a new id of 4 keeps it. Clearing
        /// goes through the IntervalName setter, so the record's reference is nulled and the old
        /// name is recorded.
        /// </summary>
        private void ResetIntervalName(int newValue)
        {
            if (!IsDeserializing && IntervalName != null && IntervalName.Id != newValue)
            {
                IntervalName = null;
            }
        }

        /// <summary>
        /// Built the same way as DisplayAttributes: each stored numeric value is wrapped, and the
        /// handler is attached only after the fill.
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
        /// Mirrors adds and removes of numeric values onto PocoInstance.IntervalNumericValues and
        /// onto each item's IntervalAttribute. A removed item loses its back-reference only if it
        /// still names this attribute.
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
                    item.IntervalAttribute = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "IntervalNumericValues");
                }
            }

            if (e.OldItems != null)
            {
                foreach (IntervalNumericValue item in e.OldItems)
                {
                    PocoInstance.IntervalNumericValues.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.IntervalAttribute, this))
                    {
                        item.IntervalAttribute = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "IntervalNumericValues");
                }
            }
        }

        /// <summary>
        /// Rule groups are built lazily the same way; attaching the handler after the fill keeps
        /// the stored records from being added twice.
        /// </summary>
        private TrackableCollection<IntervalRuleGroup> _intervalRuleGroups;

        [DataMember]
        internal TrackableCollection<IntervalRuleGroup> IntervalRuleGroups
        {
            get
            {
                if (_intervalRuleGroups == null)
                {
                    _intervalRuleGroups = new TrackableCollection<IntervalRuleGroup>();
                    foreach (var item in PocoInstance.IntervalRuleGroups)
                    {
                        _intervalRuleGroups.Add(item.GetOrCreateEntity<IntervalRuleGroup>());
                    }

                    _intervalRuleGroups.CollectionChanged += FixupIntervalRuleGroups;
                }

                return _intervalRuleGroups;
            }
        }

        /// <summary>
        /// Mirrors rule group changes onto PocoInstance.IntervalRuleGroups and onto each group's
        /// IntervalAttribute, with the same ownership check on removal.
        /// </summary>
        private void FixupIntervalRuleGroups(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (IntervalRuleGroup item in e.NewItems)
                {
                    PocoInstance.IntervalRuleGroups.Add(item.PocoInstance);
                    item.IntervalAttribute = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "IntervalRuleGroups");
                }
            }

            if (e.OldItems != null)
            {
                foreach (IntervalRuleGroup item in e.OldItems)
                {
                    PocoInstance.IntervalRuleGroups.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.IntervalAttribute, this))
                    {
                        item.IntervalAttribute = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "IntervalRuleGroups");
                }
            }
        }

        /// <summary>
        /// Text values are wrapped lazily from the record, and the handler is attached after the
        /// fill.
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
        /// Mirrors text value changes onto PocoInstance.IntervalTextValues and onto each value's
        /// back-reference; removal clears that back-reference only when it still points here.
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
                    item.IntervalAttribute = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "IntervalTextValues");
                }
            }

            if (e.OldItems != null)
            {
                foreach (IntervalTextValue item in e.OldItems)
                {
                    PocoInstance.IntervalTextValues.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.IntervalAttribute, this))
                    {
                        item.IntervalAttribute = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "IntervalTextValues");
                }
            }
        }

        /// <summary>
        /// Time values are wrapped lazily from the record, and the handler is attached after the
        /// fill.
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
        /// Mirrors time value changes onto PocoInstance.IntervalTimeValues and onto each value's
        /// back-reference, with the same ownership check on removal.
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
                    item.IntervalAttribute = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "IntervalTimeValues");
                }
            }

            if (e.OldItems != null)
            {
                foreach (IntervalTimeValue item in e.OldItems)
                {
                    PocoInstance.IntervalTimeValues.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.IntervalAttribute, this))
                    {
                        item.IntervalAttribute = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "IntervalTimeValues");
                }
            }
        }

        /// <summary>
        /// Column position, stored as a plain value with no reference to reset.
        /// </summary>
        [DataMember]
        public int ColumnIndex
        {
            get { return GetPropertyValue("ColumnIndex", PocoInstance.ColumnIndex); }
            set { ValidateIntNonReferenceIdProperty("ColumnIndex", ColumnIndex, value, PocoInstance.ColumnIndex, p => PocoInstance.ColumnIndex = p); }
        }

        /// <summary>
        /// Stored code for the kind of value the attribute holds. IntervalAttributeType reads it as
        /// an AttributeType, and ValidateIntervalAttributeType checks a candidate code against the
        /// allowed kinds.
        /// </summary>
        [DataMember]
        public int VariantType
        {
            get { return GetPropertyValue("VariantType", PocoInstance.VariantType); }
            set { ValidateIntNonReferenceIdProperty("VariantType", VariantType, value, PocoInstance.VariantType, p => PocoInstance.VariantType = p); }
        }

        /// <summary>
        /// Turns a list of ids into entities marked as deleted. A null list gives an empty
        /// collection, and a repeated id gives a separate entity each time it appears; for example,
        /// [3, 3, 7] gives three entities.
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
        /// Built through the public constructor, so a fresh record is made and the entity starts as
        /// Added; the id is set in the initializer before MarkAsDeleted is called.
        /// </summary>
        internal static IntervalAttribute CreateEntityAsDeleted(int id)
        {
            var entity = new IntervalAttribute { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        /// <summary>
        /// No checks run for this entity.
        /// </summary>
        internal void ValidateEntity()
        {
        }

        /// <summary>
        /// The kind of value the attribute holds: its variant type, whose codes AttributeType
        /// carries (5 number, 7 date, 8 text, 9 time).
        /// </summary>
        internal AttributeType IntervalAttributeType
        {
            get { return (AttributeType)VariantType; }
        }

        /// <summary>
        /// Refuses a variant type that is none of the interval attribute types.
        /// </summary>
        internal static void ValidateIntervalAttributeType(int variantType)
        {
            // Casting lets any int through as an AttributeType, so only the four listed members
            // return and every other value, including one not defined in the enum, reaches the
            // default branch.
            switch ((AttributeType)variantType)
            {
                case AttributeType.Numeric:
                case AttributeType.Date:
                case AttributeType.Text:
                case AttributeType.Time:
                    return;
                default:
                    // The message is built from a resource template, with the refused code filled
                    // in using the current culture.
                    throw new System.IO.InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.InvalidIntervalAttributeType, variantType));
            }
        }
    }
}
