/*
 * Wraps a stored picked interval record as a tracked entity that holds a start depth, an end depth
 * and three references: Borehole, Source and PickedIntervalName. Each reference keeps its object
 * and its id in step in both directions. Setting the object runs a fixup that copies the object's
 * Id into the id property, and setting the id to a different value runs a reset that drops the
 * mismatched object. Borehole is also linked in both directions, so the interval is added to or
 * removed from the borehole's PickedIntervals list. CreateEntitiesAsDeleted builds entities that
 * carry only an Id and marks them deleted.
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
    /// The picked interval entity over the stored PickedInterval, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class PickedInterval : CallemexEntity, ICallemexEntityWithStartEndDepth
    {
        internal GARRALIN.Kingdom.POCO.PickedInterval PocoInstance;

        public PickedInterval()
        {
            InitializeNewEntity();
        }

        internal PickedInterval(GARRALIN.Kingdom.POCO.PickedInterval poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.PickedInterval();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<PickedInterval, GARRALIN.Kingdom.POCO.PickedInterval, TResult>(kingdomQueryable as IKingdomQueryable<PickedInterval>, originalExpression as Expression<Func<PickedInterval, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<PickedInterval, GARRALIN.Kingdom.POCO.PickedInterval, TEntity>(kingdomQueryable as IKingdomQueryable<PickedInterval>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "PickedIntervalSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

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
                // The getter call here first loads _borehole from the record, so previousValue
                // below is the loaded reference. Assigning null always passes this test, which
                // re-runs the fixup and records null as an original value even when no borehole
                // was set.
                if (!ReferenceEquals(Borehole, value) || value == null)
                {
                    var previousValue = _borehole;
                    _borehole = value;
                    // The record is updated before the fixup, so the fixup and anything it
                    // triggers see the new borehole in both the entity and the record.
                    PocoInstance.Borehole = value == null ? null : value.PocoInstance;
                    FixupBorehole(previousValue);
                    OnNavigationPropertyChanged("Borehole");
                }
            }
        }

        private void FixupBorehole(Borehole previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                // Removing this interval from the old borehole's list keeps it from being listed
                // under two boreholes after a move.
                previousValue.PickedIntervals.Remove(this);
            }

            if (Borehole != null)
            {
                // The Contains check prevents a second entry when the borehole's list already
                // holds this interval.
                if (!Borehole.PickedIntervals.Contains(this))
                {
                    Borehole.PickedIntervals.Add(this);
                }

                // Example: assigning a borehole with Id 7 sets BoreholeId to 7, and
                // ResetBorehole(7) then finds the ids equal and keeps the borehole. Clearing the
                // borehole leaves BoreholeId at its old value.
                BoreholeId = Borehole.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The previous borehole, which may be null, is recorded as this property's
                // original value for the tracker.
                ChangeTracker.RecordOriginalValue("Borehole", previousValue);
            }
        }

        [DataMember]
        public int BoreholeId
        {
            get { return GetPropertyValue("BoreholeId", PocoInstance.BoreholeId); }
            set { ValidateIntReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p, resetReference: ResetBorehole); }
        }

        private void ResetBorehole(int newValue)
        {
            // Example: with a borehole of Id 7 attached, setting BoreholeId to 9 sets Borehole to
            // null, which removes this interval from that borehole's PickedIntervals. Setting it
            // to 7 changes nothing.
            if (!IsDeserializing && Borehole != null && Borehole.Id != newValue)
            {
                Borehole = null;
            }
        }

        private Source _source;

        [DataMember]
        public Source Source
        {
            get
            {
                if (_source == null && PocoInstance.Source != null)
                {
                    _source = PocoInstance.Source.GetOrCreateEntity<Source>();
                }

                return _source;
            }
            set
            {
                if (!ReferenceEquals(Source, value) || value == null)
                {
                    var previousValue = _source;
                    _source = value;
                    PocoInstance.Source = value == null ? null : value.PocoInstance;
                    FixupSource(previousValue);
                    OnNavigationPropertyChanged("Source");
                }
            }
        }

        private void FixupSource(Source previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Source is linked in one direction only: no inverse list is updated, and only
            // SourceId is copied from the new source. A null source leaves SourceId unchanged.
            if (Source != null)
            {

                SourceId = Source.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Source", previousValue);
            }
        }

        [DataMember]
        public int? SourceId
        {
            // Read through GetNullableIdValue rather than GetPropertyValue, the only getter in
            // this class that does so.
            get { return GetNullableIdValue("SourceId", PocoInstance.SourceId); }
            set { ValidateNullableIntReferenceIdProperty("SourceId", SourceId, value, PocoInstance.SourceId, p => PocoInstance.SourceId = p, resetReference: ResetSource); }
        }

        private void ResetSource(int? newValue)
        {
            // Compares an int with an int?, so setting SourceId to null counts as a change and
            // detaches any attached source.
            if (!IsDeserializing && Source != null && Source.Id != newValue)
            {
                Source = null;
            }
        }

        [DataMember]
        public double? EndDepth
        {
            get { return GetPropertyValue("EndDepth", PocoInstance.EndDepth); }
            // Nullable, so an interval may lack either depth; both depths go through the same
            // helper with the same leading flag.
            set { ValidateNullableDoubleProperty(false, "EndDepth", EndDepth, value, PocoInstance.EndDepth, p => PocoInstance.EndDepth = p); }
        }

        private PickedIntervalName _pickedIntervalName;

        [DataMember]
        public PickedIntervalName PickedIntervalName
        {
            get
            {
                if (_pickedIntervalName == null && PocoInstance.PickedIntervalName != null)
                {
                    _pickedIntervalName = PocoInstance.PickedIntervalName.GetOrCreateEntity<PickedIntervalName>();
                }

                return _pickedIntervalName;
            }
            set
            {
                if (!ReferenceEquals(PickedIntervalName, value) || value == null)
                {
                    var previousValue = _pickedIntervalName;
                    _pickedIntervalName = value;
                    PocoInstance.PickedIntervalName = value == null ? null : value.PocoInstance;
                    FixupPickedIntervalName(previousValue);
                    OnNavigationPropertyChanged("PickedIntervalName");
                }
            }
        }

        private void FixupPickedIntervalName(PickedIntervalName previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (PickedIntervalName != null)
            {

                // Like Source, the name is linked in one direction: only its Id is copied into
                // PickedIntervalNameId, and a null name leaves the id as it was.
                PickedIntervalNameId = PickedIntervalName.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("PickedIntervalName", previousValue);
            }
        }

        [DataMember]
        public int PickedIntervalNameId
        {
            get { return GetPropertyValue("PickedIntervalNameId", PocoInstance.PickedIntervalNameId); }
            set { ValidateIntReferenceIdProperty("PickedIntervalNameId", PickedIntervalNameId, value, PocoInstance.PickedIntervalNameId, p => PocoInstance.PickedIntervalNameId = p, resetReference: ResetPickedIntervalName); }
        }

        private void ResetPickedIntervalName(int newValue)
        {
            // Clears the name object when PickedIntervalNameId is set to an id other than the
            // attached name's Id, so the object and the id do not disagree.
            if (!IsDeserializing && PickedIntervalName != null && PickedIntervalName.Id != newValue)
            {
                PickedIntervalName = null;
            }
        }

        [DataMember]
        public double? StartDepth
        {
            get { return GetPropertyValue("StartDepth", PocoInstance.StartDepth); }
            set { ValidateNullableDoubleProperty(false, "StartDepth", StartDepth, value, PocoInstance.StartDepth, p => PocoInstance.StartDepth = p); }
        }

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            var entities = new Collection<CallemexEntity>();
            // A null list yields an empty collection rather than an exception.
            if (ids == null)
            {
                return entities;
            }

            foreach (var id in ids)
            {
                // Ids are not de-duplicated: a list of 3, 3 and 5 yields three entities, two of
                // them with Id 3.
                entities.Add(CreateEntityAsDeleted(id));
            }

            return entities;
        }

        internal static PickedInterval CreateEntityAsDeleted(int id)
        {
            // The public constructor first marks the entity Added for creation. MarkAsDeleted then
            // moves that entity, which holds only the given Id, to the deleted state.
            var entity = new PickedInterval { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
