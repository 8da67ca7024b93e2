/*
 * Wraps a stored interval date-time record in a change-tracked entity that holds one DateTime
 * value and two references, one to an interval attribute and one to an interval record. Each
 * reference setter keeps the cache, the stored record's reference and the matching id in step.
 * Each id setter can drop a cached reference whose Id no longer matches. Unlike the Borehole fixup
 * on IntervalRecord, these fixups touch no collection on the referenced entity, so setting a
 * reference does not add this value to any list there.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The interval date time value entity over the stored IntervalDateTimeValue, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class IntervalDateTimeValue : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.IntervalDateTimeValue PocoInstance;

        /// <summary>
        /// A new value gets a fresh record and starts as Added with the Create option.
        /// </summary>
        public IntervalDateTimeValue()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps an existing record, starting Unchanged with no CRUD option.
        /// </summary>
        internal IntervalDateTimeValue(GARRALIN.Kingdom.POCO.IntervalDateTimeValue poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.IntervalDateTimeValue();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The as casts give null when the queryable or the expression is not typed for this
        /// entity.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<IntervalDateTimeValue, GARRALIN.Kingdom.POCO.IntervalDateTimeValue, TResult>(kingdomQueryable as IKingdomQueryable<IntervalDateTimeValue>, originalExpression as Expression<Func<IntervalDateTimeValue, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            // Same as the overload above, but with null passed for the selector expression.
            return new SelectedKingdomQueryable<IntervalDateTimeValue, GARRALIN.Kingdom.POCO.IntervalDateTimeValue, TEntity>(kingdomQueryable as IKingdomQueryable<IntervalDateTimeValue>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "IntervalDateTimeValueSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cache of the owning attribute, loaded from the record on first read.
        /// </summary>
        private IntervalAttribute _intervalAttribute;

        [DataMember]
        public IntervalAttribute IntervalAttribute
        {
            get
            {
                // Stays null, and the record is checked again on each read, until the record holds
                // an attribute.
                if (_intervalAttribute == null && PocoInstance.IntervalAttribute != null)
                {
                    _intervalAttribute = PocoInstance.IntervalAttribute.GetOrCreateEntity<IntervalAttribute>();
                }

                return _intervalAttribute;
            }
            set
            {
                // Runs when the reference changes or when null is assigned. The getter call loads
                // the cache first, so previousValue holds the loaded attribute.
                if (!ReferenceEquals(IntervalAttribute, value) || value == null)
                {
                    var previousValue = _intervalAttribute;
                    _intervalAttribute = value;
                    PocoInstance.IntervalAttribute = value == null ? null : value.PocoInstance;
                    FixupIntervalAttribute(previousValue);
                    OnNavigationPropertyChanged("IntervalAttribute");
                }
            }
        }

        /// <summary>
        /// Copies the attribute's Id into IntervalAttributeId and, when tracking is on, records the
        /// previous reference. Clearing the reference leaves the id unchanged.
        /// </summary>
        private void FixupIntervalAttribute(IntervalAttribute previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (IntervalAttribute != null)
            {

                IntervalAttributeId = IntervalAttribute.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("IntervalAttribute", previousValue);
            }
        }

        [DataMember]
        public int IntervalAttributeId
        {
            get { return GetPropertyValue("IntervalAttributeId", PocoInstance.IntervalAttributeId); }
            // ResetIntervalAttribute is handed over as the reset callback for this id.
            set { ValidateIntReferenceIdProperty("IntervalAttributeId", IntervalAttributeId, value, PocoInstance.IntervalAttributeId, p => PocoInstance.IntervalAttributeId = p, resetReference: ResetIntervalAttribute); }
        }

        /// <summary>
        /// Clears the cached attribute only when the id moves away from its Id, for example Id 12
        /// and a new id of 15. When the fixup has just copied the same Id, nothing changes.
        /// </summary>
        private void ResetIntervalAttribute(int newValue)
        {
            if (!IsDeserializing && IntervalAttribute != null && IntervalAttribute.Id != newValue)
            {
                IntervalAttribute = null;
            }
        }

        /// <summary>
        /// Cache of the interval record, loaded from the stored record in the same way as the
        /// attribute.
        /// </summary>
        private IntervalRecord _intervalRecord;

        [DataMember]
        public IntervalRecord IntervalRecord
        {
            get
            {
                if (_intervalRecord == null && PocoInstance.IntervalRecord != null)
                {
                    _intervalRecord = PocoInstance.IntervalRecord.GetOrCreateEntity<IntervalRecord>();
                }

                return _intervalRecord;
            }
            set
            {
                // Follows the same rule as the IntervalAttribute setter: only a repeat of the same
                // non-null reference is skipped.
                if (!ReferenceEquals(IntervalRecord, value) || value == null)
                {
                    var previousValue = _intervalRecord;
                    _intervalRecord = value;
                    PocoInstance.IntervalRecord = value == null ? null : value.PocoInstance;
                    FixupIntervalRecord(previousValue);
                    OnNavigationPropertyChanged("IntervalRecord");
                }
            }
        }

        /// <summary>
        /// Copies IntervalRecord.Id into IntervalRecordId and records the old reference when
        /// tracking is on; a null record leaves the id as it was.
        /// </summary>
        private void FixupIntervalRecord(IntervalRecord previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (IntervalRecord != null)
            {

                IntervalRecordId = IntervalRecord.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("IntervalRecord", previousValue);
            }
        }

        [DataMember]
        public int IntervalRecordId
        {
            get { return GetPropertyValue("IntervalRecordId", PocoInstance.IntervalRecordId); }
            set { ValidateIntReferenceIdProperty("IntervalRecordId", IntervalRecordId, value, PocoInstance.IntervalRecordId, p => PocoInstance.IntervalRecordId = p, resetReference: ResetIntervalRecord); }
        }

        /// <summary>
        /// Applies the same id check as ResetIntervalAttribute, here to the interval record.
        /// </summary>
        private void ResetIntervalRecord(int newValue)
        {
            if (!IsDeserializing && IntervalRecord != null && IntervalRecord.Id != newValue)
            {
                IntervalRecord = null;
            }
        }

        /// <summary>
        /// The date-time stored on the record, read and written through the base helpers for
        /// DateTime properties.
        /// </summary>
        [DataMember]
        public DateTime Value
        {
            get { return GetPropertyValue("Value", PocoInstance.Value); }
            set { ValidateDateTimeProperty("Value", Value, value, PocoInstance.Value, p => PocoInstance.Value = p); }
        }

        /// <summary>
        /// A null list gives an empty collection; each id, repeats included, gives its own deleted
        /// entity.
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
        /// The public constructor makes a fresh Added record first; the id is set before
        /// MarkAsDeleted is called.
        /// </summary>
        internal static IntervalDateTimeValue CreateEntityAsDeleted(int id)
        {
            var entity = new IntervalDateTimeValue { Id = id };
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
