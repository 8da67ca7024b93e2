/*
 * Wraps a stored production disposition history record (PocoInstance) as a change-tracked entity
 * with six references: activity type, borehole, formation, producing reservoir, completion
 * perforation and producing field. Each reference appears twice, as a lazily materialized
 * navigation property and as an Id property, and the two are kept in step in both directions.
 * Setting a navigation runs its Fixup method. Unless the entity is deserializing, Fixup moves this
 * entity between inverse collections where the related type has one, copies the related Id and
 * records the old reference for change tracking. Setting an Id hands a Reset callback to the base
 * check, and that callback drops a loaded reference whose Id no longer matches. Static helpers
 * build delete markers from bare ids.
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
    /// The production disposition history entity over the stored ProductionDispositionHistory, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ProductionDispositionHistory : CallemexEntity
    {
        /// <summary>
        /// Backing stored record. Every scalar and reference property reads from and writes to it,
        /// and the base class reaches it through ICallemexPocoEntity.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.ProductionDispositionHistory PocoInstance;

        /// <summary>
        /// Used for brand-new records. It creates a fresh stored record in the Added state with a
        /// Create operation pending. CreateEntityAsDeleted also passes through here before changing
        /// the state.
        /// </summary>
        public ProductionDispositionHistory()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a record that already exists, starting it Unchanged with no pending operation, so
        /// only later edits register as changes.
        /// </summary>
        internal ProductionDispositionHistory(GARRALIN.Kingdom.POCO.ProductionDispositionHistory poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.ProductionDispositionHistory();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Builds a selected query typed to this entity and its stored record. The `as` casts yield
        /// null when TEntity or the expression is not for this type, and that null is passed on as
        /// is.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ProductionDispositionHistory, GARRALIN.Kingdom.POCO.ProductionDispositionHistory, TResult>(kingdomQueryable as IKingdomQueryable<ProductionDispositionHistory>, originalExpression as Expression<Func<ProductionDispositionHistory, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Same as the projecting overload, but without a projection, so null is passed as the
        /// expression.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ProductionDispositionHistory, GARRALIN.Kingdom.POCO.ProductionDispositionHistory, TEntity>(kingdomQueryable as IKingdomQueryable<ProductionDispositionHistory>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "ProductionDispositionHistorySet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cached wrapper for the related record. It stays null until the first read or set, and
        /// after that it is reused so repeated reads return the same object.
        /// </summary>
        private ActivityType _activityType;

        [DataMember]
        public ActivityType ActivityType
        {
            get
            {
                // Wraps the stored related record on first access. When the stored record has
                // none, null is returned and the check repeats on the next read.
                if (_activityType == null && PocoInstance.ActivityType != null)
                {
                    _activityType = PocoInstance.ActivityType.GetOrCreateEntity<ActivityType>();
                }

                return _activityType;
            }
            set
            {
                // Reading the property rather than the field first materializes any stored
                // reference, so previousValue is the real old wrapper. Assigning null always
                // passes this test, even when the value is already null, so the fixup and
                // notification still run.
                if (!ReferenceEquals(ActivityType, value) || value == null)
                {
                    var previousValue = _activityType;
                    _activityType = value;
                    // Points the stored record at the same related record as the wrapper, so both
                    // layers agree before the fixup runs.
                    PocoInstance.ActivityType = value == null ? null : (GARRALIN.Kingdom.POCO.ActivityType)value.PocoInstance;
                    FixupActivityType(previousValue);
                    OnNavigationPropertyChanged("ActivityType");
                }
            }
        }

        /// <summary>
        /// ActivityType has no inverse collection handled here, so this fixup only copies the Id
        /// and records the old reference. Clearing the reference leaves ActivityTypeId at its last
        /// value.
        /// </summary>
        private void FixupActivityType(ActivityType previousValue)
        {
            // Skipped while deserializing, so incoming values neither rewrite Ids nor get logged
            // as changes.
            if (IsDeserializing)
            {
                return;
            }

            if (ActivityType != null)
            {

                // The Id setter's reset callback then compares equal Ids (for example 12 against
                // 12) and keeps the reference, so the two setters do not loop.
                ActivityTypeId = ActivityType.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Stores the replaced reference under the property name, so the tracker keeps what
                // this property held before the change.
                ChangeTracker.RecordOriginalValue("ActivityType", previousValue);
            }
        }

        [DataMember]
        public int? ActivityTypeId
        {
            get { return GetNullableIdValue("ActivityTypeId", PocoInstance.ActivityTypeId); }
            // Passes the current, new and stored values, a writer into the stored record and
            // ResetActivityType as the reset callback to the base nullable-Id check.
            set { ValidateNullableIntReferenceIdProperty("ActivityTypeId", ActivityTypeId, value, PocoInstance.ActivityTypeId, p => PocoInstance.ActivityTypeId = p, resetReference: ResetActivityType); }
        }

        /// <summary>
        /// Drops a loaded reference that disagrees with a newly set Id. With ActivityType.Id at 5
        /// and the Id set to 8, ActivityType becomes null; a null Id also clears it. A reference
        /// that was never loaded is left alone.
        /// </summary>
        private void ResetActivityType(int? newValue)
        {
            if (!IsDeserializing && ActivityType != null && ActivityType.Id != newValue)
            {
                ActivityType = null;
            }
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
        /// Keeps Borehole.ProductionDispositionHistories in step: this entity leaves the old
        /// borehole's collection and joins the new one's. The Contains test stops a duplicate when
        /// the collection side has already added it.
        /// </summary>
        private void FixupBorehole(Borehole previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.ProductionDispositionHistories.Remove(this);
            }

            if (Borehole != null)
            {
                if (!Borehole.ProductionDispositionHistories.Contains(this))
                {
                    Borehole.ProductionDispositionHistories.Add(this);
                }

                // BoreholeId is a plain int, so clearing Borehole does not change it and the last
                // Id stays in place.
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
            // Non-nullable Id, so it goes through the int check, and ResetBorehole compares
            // against a plain int.
            set { ValidateIntReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p, resetReference: ResetBorehole); }
        }

        /// <summary>
        /// Example: Borehole is loaded with Id 3 and BoreholeId is set to 9. Borehole becomes null,
        /// and that setter's fixup removes this entity from the old borehole's collection and
        /// records it as the original.
        /// </summary>
        private void ResetBorehole(int newValue)
        {
            if (!IsDeserializing && Borehole != null && Borehole.Id != newValue)
            {
                Borehole = null;
            }
        }

        private FormationName _formationName;

        [DataMember]
        public FormationName FormationName
        {
            get
            {
                if (_formationName == null && PocoInstance.FormationName != null)
                {
                    _formationName = PocoInstance.FormationName.GetOrCreateEntity<FormationName>();
                }

                return _formationName;
            }
            set
            {
                if (!ReferenceEquals(FormationName, value) || value == null)
                {
                    var previousValue = _formationName;
                    _formationName = value;
                    PocoInstance.FormationName = value == null ? null : (GARRALIN.Kingdom.POCO.FormationName)value.PocoInstance;
                    FixupFormationName(previousValue);
                    OnNavigationPropertyChanged("FormationName");
                }
            }
        }

        /// <summary>
        /// Same collection bookkeeping as Borehole, applied to
        /// FormationName.ProductionDispositionHistories, with the nullable FormationNameId
        /// receiving the copied Id.
        /// </summary>
        private void FixupFormationName(FormationName previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.ProductionDispositionHistories.Remove(this);
            }

            if (FormationName != null)
            {
                if (!FormationName.ProductionDispositionHistories.Contains(this))
                {
                    FormationName.ProductionDispositionHistories.Add(this);
                }

                FormationNameId = FormationName.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("FormationName", previousValue);
            }
        }

        [DataMember]
        public int? FormationNameId
        {
            get { return GetNullableIdValue("FormationNameId", PocoInstance.FormationNameId); }
            set { ValidateNullableIntReferenceIdProperty("FormationNameId", FormationNameId, value, PocoInstance.FormationNameId, p => PocoInstance.FormationNameId = p, resetReference: ResetFormationName); }
        }

        /// <summary>
        /// Runs as the reset callback of FormationNameId. Setting the Id to null while a formation
        /// is loaded clears the reference, because a loaded Id never equals null.
        /// </summary>
        private void ResetFormationName(int? newValue)
        {
            if (!IsDeserializing && FormationName != null && FormationName.Id != newValue)
            {
                FormationName = null;
            }
        }

        private ProducingReservoir _producingReservoir;

        [DataMember]
        public ProducingReservoir ProducingReservoir
        {
            get
            {
                if (_producingReservoir == null && PocoInstance.ProducingReservoir != null)
                {
                    _producingReservoir = PocoInstance.ProducingReservoir.GetOrCreateEntity<ProducingReservoir>();
                }

                return _producingReservoir;
            }
            set
            {
                if (!ReferenceEquals(ProducingReservoir, value) || value == null)
                {
                    var previousValue = _producingReservoir;
                    _producingReservoir = value;
                    PocoInstance.ProducingReservoir = value == null ? null : value.PocoInstance;
                    FixupProducingReservoir(previousValue);
                    OnNavigationPropertyChanged("ProducingReservoir");
                }
            }
        }

        /// <summary>
        /// Same collection bookkeeping as Borehole, applied to
        /// ProducingReservoir.ProductionDispositionHistories.
        /// </summary>
        private void FixupProducingReservoir(ProducingReservoir previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.ProductionDispositionHistories.Remove(this);
            }

            if (ProducingReservoir != null)
            {
                if (!ProducingReservoir.ProductionDispositionHistories.Contains(this))
                {
                    ProducingReservoir.ProductionDispositionHistories.Add(this);
                }

                ProducingReservoirId = ProducingReservoir.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("ProducingReservoir", previousValue);
            }
        }

        [DataMember]
        public int? ProducingReservoirId
        {
            get { return GetNullableIdValue("ProducingReservoirId", PocoInstance.ProducingReservoirId); }
            set { ValidateNullableIntReferenceIdProperty("ProducingReservoirId", ProducingReservoirId, value, PocoInstance.ProducingReservoirId, p => PocoInstance.ProducingReservoirId = p, resetReference: ResetProducingReservoir); }
        }

        /// <summary>
        /// Clears a loaded reservoir whose Id differs from the newly set ProducingReservoirId; a
        /// loaded reservoir with Id 4 stays when the Id is set to 4.
        /// </summary>
        private void ResetProducingReservoir(int? newValue)
        {
            if (!IsDeserializing && ProducingReservoir != null && ProducingReservoir.Id != newValue)
            {
                ProducingReservoir = null;
            }
        }

        private CompletionPerf _completionPerf;

        [DataMember]
        public CompletionPerf CompletionPerf
        {
            get
            {
                if (_completionPerf == null && PocoInstance.CompletionPerf != null)
                {
                    _completionPerf = PocoInstance.CompletionPerf.GetOrCreateEntity<CompletionPerf>();
                }

                return _completionPerf;
            }
            set
            {
                if (!ReferenceEquals(CompletionPerf, value) || value == null)
                {
                    var previousValue = _completionPerf;
                    _completionPerf = value;
                    PocoInstance.CompletionPerf = value == null ? null : value.PocoInstance;
                    FixupCompletionPerf(previousValue);
                    OnNavigationPropertyChanged("CompletionPerf");
                }
            }
        }

        /// <summary>
        /// Like ActivityType, only the Id and the tracked original are updated. No collection on
        /// CompletionPerf is touched, so that side does not list this entity through this code.
        /// </summary>
        private void FixupCompletionPerf(CompletionPerf previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (CompletionPerf != null)
            {

                CompletionPerfId = CompletionPerf.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("CompletionPerf", previousValue);
            }
        }

        [DataMember]
        public int? CompletionPerfId
        {
            get { return GetNullableIdValue("CompletionPerfId", PocoInstance.CompletionPerfId); }
            set { ValidateNullableIntReferenceIdProperty("CompletionPerfId", CompletionPerfId, value, PocoInstance.CompletionPerfId, p => PocoInstance.CompletionPerfId = p, resetReference: ResetCompletionPerf); }
        }

        /// <summary>
        /// Reset callback for CompletionPerfId. It clears CompletionPerf only when a loaded wrapper
        /// exists and its Id differs from the new value.
        /// </summary>
        private void ResetCompletionPerf(int? newValue)
        {
            if (!IsDeserializing && CompletionPerf != null && CompletionPerf.Id != newValue)
            {
                CompletionPerf = null;
            }
        }

        [DataMember]
        public string IsCalculated
        {
            get { return GetPropertyValue("IsCalculated", PocoInstance.IsCalculated); }
            // Stored as a string, not a bool. The value goes through the base string check with
            // fixed arguments before the writer stores it in the record.
            set { ValidateStringProperty("IsCalculated", IsCalculated, value, PocoInstance.IsCalculated, true, 0, false, p => PocoInstance.IsCalculated = p); }
        }

        private ProducingField _producingField;

        [DataMember]
        public ProducingField ProducingField
        {
            get
            {
                if (_producingField == null && PocoInstance.ProducingField != null)
                {
                    _producingField = PocoInstance.ProducingField.GetOrCreateEntity<ProducingField>();
                }

                return _producingField;
            }
            set
            {
                if (!ReferenceEquals(ProducingField, value) || value == null)
                {
                    var previousValue = _producingField;
                    _producingField = value;
                    PocoInstance.ProducingField = value == null ? null : value.PocoInstance;
                    FixupProducingField(previousValue);
                    OnNavigationPropertyChanged("ProducingField");
                }
            }
        }

        /// <summary>
        /// Copies the Id and records the original only; ProducingField keeps no collection of these
        /// entities here.
        /// </summary>
        private void FixupProducingField(ProducingField previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (ProducingField != null)
            {

                ProducingFieldId = ProducingField.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("ProducingField", previousValue);
            }
        }

        [DataMember]
        public int? ProducingFieldId
        {
            get { return GetNullableIdValue("ProducingFieldId", PocoInstance.ProducingFieldId); }
            set { ValidateNullableIntReferenceIdProperty("ProducingFieldId", ProducingFieldId, value, PocoInstance.ProducingFieldId, p => PocoInstance.ProducingFieldId = p, resetReference: ResetProducingField); }
        }

        private void ResetProducingField(int? newValue)
        {
            if (!IsDeserializing && ProducingField != null && ProducingField.Id != newValue)
            {
                ProducingField = null;
            }
        }

        /// <summary>
        /// Turns ids into delete markers, one per entry. Null gives an empty collection, and
        /// duplicates give duplicate markers: [4, 7] yields two entities with Ids 4 and 7.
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
        /// The public constructor first creates a new record in the Added state. The Id is then
        /// assigned, and MarkAsDeleted changes the state last, so the marker ends up deleted rather
        /// than added.
        /// </summary>
        internal static ProductionDispositionHistory CreateEntityAsDeleted(int id)
        {
            var entity = new ProductionDispositionHistory { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
