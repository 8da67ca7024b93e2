/*
 * Wraps a stored CompletionTreatment object in an entity whose getters read it and whose setters
 * check each value before writing it back. The constructor used fixes the starting state: a fresh
 * object marked Added for creation, or an existing one marked Unchanged. Five references follow
 * one pattern: TreatmentFluidType, TreatmentStatus, TreatmentType, CompletionHeader and
 * ProppantType. The getter wraps the stored reference once and caches it. The setter writes the
 * related stored object and runs a fixup that copies the related Id into the matching id property.
 * That id's setter passes a reset callback that drops the reference when the ids stop matching.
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
    /// The completion treatment entity over the stored CompletionTreatment, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CompletionTreatment : CallemexEntity, ICallemexEntityWithStartEndDepth
    {
        /// <summary>
        /// The stored object behind every property; the constructors set it before any property
        /// reads it.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.CompletionTreatment PocoInstance;

        public CompletionTreatment()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Keeps the given stored object as it is and starts it Unchanged, with no pending create.
        /// </summary>
        internal CompletionTreatment(GARRALIN.Kingdom.POCO.CompletionTreatment poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// Called by the public constructor, so CreateEntityAsDeleted also starts from a fresh
        /// stored object.
        /// </summary>
        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.CompletionTreatment();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // Pairs this entity with its stored type, so the query runs over stored
            // CompletionTreatment objects and the selection sees each one wrapped in this entity.
            return new SelectedKingdomQueryable<CompletionTreatment, GARRALIN.Kingdom.POCO.CompletionTreatment, TResult>(kingdomQueryable as IKingdomQueryable<CompletionTreatment>, originalExpression as Expression<Func<CompletionTreatment, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            // With no selection, each result is the CompletionTreatment entity itself, cast to
            // TEntity.
            return new SelectedKingdomQueryable<CompletionTreatment, GARRALIN.Kingdom.POCO.CompletionTreatment, TEntity>(kingdomQueryable as IKingdomQueryable<CompletionTreatment>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "CompletionTreatmentSet"; }
        }

        /// <summary>
        /// Nothing is cleared, so the five cached reference wrappers stay in their fields.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cache for the wrapper of PocoInstance.TreatmentFluidType; it stays null until a read
        /// finds a stored reference.
        /// </summary>
        private TreatmentFluidType _treatmentFluidType;

        [DataMember]
        public TreatmentFluidType TreatmentFluidType
        {
            get
            {
                // Wraps once and reuses the wrapper. While the stored reference is null, every
                // read returns null and checks again.
                if (_treatmentFluidType == null && PocoInstance.TreatmentFluidType != null)
                {
                    _treatmentFluidType = PocoInstance.TreatmentFluidType.GetOrCreateEntity<TreatmentFluidType>();
                }

                return _treatmentFluidType;
            }
            set
            {
                // The getter in this test loads _treatmentFluidType, so previousValue holds the
                // actual old reference. A null value always passes, so clearing always runs the
                // fixup.
                if (!ReferenceEquals(TreatmentFluidType, value) || value == null)
                {
                    var previousValue = _treatmentFluidType;
                    _treatmentFluidType = value;
                    // The related entity's PocoInstance is cast to the stored TreatmentFluidType
                    // type before it is written to the stored object.
                    PocoInstance.TreatmentFluidType = value == null ? null : (GARRALIN.Kingdom.POCO.TreatmentFluidType)value.PocoInstance;
                    FixupTreatmentFluidType(previousValue);
                    OnNavigationPropertyChanged("TreatmentFluidType");
                }
            }
        }

        /// <summary>
        /// Copies the new Id into TreatmentFluidTypeId and records the old reference. It does
        /// nothing while deserializing, and clearing the reference leaves the id unchanged.
        /// </summary>
        private void FixupTreatmentFluidType(TreatmentFluidType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (TreatmentFluidType != null)
            {

                // Example: a fluid type with Id 4 sets TreatmentFluidTypeId to 4. If the reset
                // callback then runs, 4 matches and the reference stays.
                TreatmentFluidTypeId = TreatmentFluidType.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("TreatmentFluidType", previousValue);
            }
        }

        [DataMember]
        public int? TreatmentFluidTypeId
        {
            get { return GetNullableIdValue("TreatmentFluidTypeId", PocoInstance.TreatmentFluidTypeId); }
            // ResetTreatmentFluidType is passed as the callback that drops the reference for a
            // mismatched id.
            set { ValidateNullableIntReferenceIdProperty("TreatmentFluidTypeId", TreatmentFluidTypeId, value, PocoInstance.TreatmentFluidTypeId, p => PocoInstance.TreatmentFluidTypeId = p, resetReference: ResetTreatmentFluidType); }
        }

        /// <summary>
        /// Example: with TreatmentFluidType.Id 4, a new value of 6 or null differs, so the
        /// reference is cleared. That runs the setter again with null, and its fixup records the
        /// old value and leaves the id alone.
        /// </summary>
        private void ResetTreatmentFluidType(int? newValue)
        {
            if (!IsDeserializing && TreatmentFluidType != null && TreatmentFluidType.Id != newValue)
            {
                TreatmentFluidType = null;
            }
        }

        /// <summary>
        /// Cache for the TreatmentStatus wrapper, filled lazily like the fluid type.
        /// </summary>
        private TreatmentStatus _treatmentStatus;

        [DataMember]
        public TreatmentStatus TreatmentStatus
        {
            get
            {
                if (_treatmentStatus == null && PocoInstance.TreatmentStatus != null)
                {
                    _treatmentStatus = PocoInstance.TreatmentStatus.GetOrCreateEntity<TreatmentStatus>();
                }

                return _treatmentStatus;
            }
            set
            {
                // Reading TreatmentStatus first loads the cache, so the old status is captured.
                // Assigning null always goes through.
                if (!ReferenceEquals(TreatmentStatus, value) || value == null)
                {
                    var previousValue = _treatmentStatus;
                    _treatmentStatus = value;
                    // Cast to the stored TreatmentStatus type before assignment, like the other
                    // lookup references.
                    PocoInstance.TreatmentStatus = value == null ? null : (GARRALIN.Kingdom.POCO.TreatmentStatus)value.PocoInstance;
                    FixupTreatmentStatus(previousValue);
                    OnNavigationPropertyChanged("TreatmentStatus");
                }
            }
        }

        /// <summary>
        /// Same steps as the fluid type fixup: nothing while deserializing, an Id copy for a
        /// non-null status, and a record of the old value when tracking is on.
        /// </summary>
        private void FixupTreatmentStatus(TreatmentStatus previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (TreatmentStatus != null)
            {

                // Example: a status with Id 2 makes TreatmentStatusId 2, which keeps the id and
                // the reference matching.
                TreatmentStatusId = TreatmentStatus.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("TreatmentStatus", previousValue);
            }
        }

        [DataMember]
        public int? TreatmentStatusId
        {
            get { return GetNullableIdValue("TreatmentStatusId", PocoInstance.TreatmentStatusId); }
            // ResetTreatmentStatus is the callback for an id that no longer matches the loaded
            // status.
            set { ValidateNullableIntReferenceIdProperty("TreatmentStatusId", TreatmentStatusId, value, PocoInstance.TreatmentStatusId, p => PocoInstance.TreatmentStatusId = p, resetReference: ResetTreatmentStatus); }
        }

        /// <summary>
        /// Example: with status Id 2 loaded, setting TreatmentStatusId to 7 clears TreatmentStatus,
        /// while setting it to 2 keeps it. Nothing happens while no status is loaded.
        /// </summary>
        private void ResetTreatmentStatus(int? newValue)
        {
            if (!IsDeserializing && TreatmentStatus != null && TreatmentStatus.Id != newValue)
            {
                TreatmentStatus = null;
            }
        }

        /// <summary>
        /// Cache for the TreatmentType wrapper, filled on the first read that finds a stored type.
        /// </summary>
        private TreatmentType _treatmentType;

        [DataMember]
        public TreatmentType TreatmentType
        {
            get
            {
                if (_treatmentType == null && PocoInstance.TreatmentType != null)
                {
                    _treatmentType = PocoInstance.TreatmentType.GetOrCreateEntity<TreatmentType>();
                }

                return _treatmentType;
            }
            set
            {
                // The test loads the cache before previousValue is taken. A null value always runs
                // the rest.
                if (!ReferenceEquals(TreatmentType, value) || value == null)
                {
                    var previousValue = _treatmentType;
                    _treatmentType = value;
                    // Written to the stored object as the stored TreatmentType type through the
                    // cast.
                    PocoInstance.TreatmentType = value == null ? null : (GARRALIN.Kingdom.POCO.TreatmentType)value.PocoInstance;
                    FixupTreatmentType(previousValue);
                    OnNavigationPropertyChanged("TreatmentType");
                }
            }
        }

        /// <summary>
        /// Copies the type's Id into TreatmentTypeId, then records the old type when change
        /// tracking is enabled.
        /// </summary>
        private void FixupTreatmentType(TreatmentType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (TreatmentType != null)
            {

                // Example: a type with Id 5 gives TreatmentTypeId 5.
                TreatmentTypeId = TreatmentType.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("TreatmentType", previousValue);
            }
        }

        [DataMember]
        public int? TreatmentTypeId
        {
            get { return GetNullableIdValue("TreatmentTypeId", PocoInstance.TreatmentTypeId); }
            set { ValidateNullableIntReferenceIdProperty("TreatmentTypeId", TreatmentTypeId, value, PocoInstance.TreatmentTypeId, p => PocoInstance.TreatmentTypeId = p, resetReference: ResetTreatmentType); }
        }

        /// <summary>
        /// Example: with type Id 5 loaded, a new value of null differs from 5, so TreatmentType is
        /// set to null.
        /// </summary>
        private void ResetTreatmentType(int? newValue)
        {
            if (!IsDeserializing && TreatmentType != null && TreatmentType.Id != newValue)
            {
                TreatmentType = null;
            }
        }

        /// <summary>
        /// Every double property in this class passes the same leading false to
        /// ValidateNullableDoubleProperty.
        /// </summary>
        [DataMember]
        public double? AverageTreatmentInjectionPressure
        {
            get { return GetPropertyValue("AverageTreatmentInjectionPressure", PocoInstance.AverageTreatmentInjectionPressure); }
            set { ValidateNullableDoubleProperty(false, "AverageTreatmentInjectionPressure", AverageTreatmentInjectionPressure, value, PocoInstance.AverageTreatmentInjectionPressure, p => PocoInstance.AverageTreatmentInjectionPressure = p); }
        }

        [DataMember]
        public string Comment
        {
            get { return GetPropertyValue("Comment", PocoInstance.Comment); }
            // Comment and Summary, the two string properties, pass the same true, 0, false
            // arguments to ValidateStringProperty.
            set { ValidateStringProperty("Comment", Comment, value, PocoInstance.Comment, true, 0, false, p => PocoInstance.Comment = p); }
        }

        /// <summary>
        /// Cache for the CompletionHeader wrapper. Unlike CompletionPerf, this class also has
        /// CompletionHeaderId, which the fixup keeps in step.
        /// </summary>
        private CompletionHeader _completionHeader;

        [DataMember]
        public CompletionHeader CompletionHeader
        {
            get
            {
                if (_completionHeader == null && PocoInstance.CompletionHeader != null)
                {
                    _completionHeader = PocoInstance.CompletionHeader.GetOrCreateEntity<CompletionHeader>();
                }

                return _completionHeader;
            }
            set
            {
                if (!ReferenceEquals(CompletionHeader, value) || value == null)
                {
                    var previousValue = _completionHeader;
                    _completionHeader = value;
                    // No cast is needed here: the header entity's PocoInstance already has the
                    // stored CompletionHeader type.
                    PocoInstance.CompletionHeader = value == null ? null : value.PocoInstance;
                    FixupCompletionHeader(previousValue);
                    OnNavigationPropertyChanged("CompletionHeader");
                }
            }
        }

        /// <summary>
        /// Sets CompletionHeaderId from the new header but, unlike the borehole fixup on
        /// CompletionHeader, adds nothing to a list on the header.
        /// </summary>
        private void FixupCompletionHeader(CompletionHeader previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (CompletionHeader != null)
            {

                // Example: a header with Id 20 sets CompletionHeaderId to 20.
                CompletionHeaderId = CompletionHeader.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("CompletionHeader", previousValue);
            }
        }

        [DataMember]
        public int CompletionHeaderId
        {
            // The id is a non-nullable int, so it holds a value even when no header is loaded.
            get { return GetPropertyValue("CompletionHeaderId", PocoInstance.CompletionHeaderId); }
            // Goes through the non-nullable reference id check, with ResetCompletionHeader as its
            // reset callback.
            set { ValidateIntReferenceIdProperty("CompletionHeaderId", CompletionHeaderId, value, PocoInstance.CompletionHeaderId, p => PocoInstance.CompletionHeaderId = p, resetReference: ResetCompletionHeader); }
        }

        /// <summary>
        /// Example: with header Id 20 loaded, a new value of 21 clears the reference. No null case
        /// exists because the id is an int.
        /// </summary>
        private void ResetCompletionHeader(int newValue)
        {
            if (!IsDeserializing && CompletionHeader != null && CompletionHeader.Id != newValue)
            {
                CompletionHeader = null;
            }
        }

        [DataMember]
        public DateTime? EndDate
        {
            get { return GetPropertyValue("EndDate", PocoInstance.EndDate); }
            set { ValidateDateTimeProperty("EndDate", EndDate, value, PocoInstance.EndDate, p => PocoInstance.EndDate = p); }
        }

        [DataMember]
        public double? EndDepth
        {
            get { return GetPropertyValue("EndDepth", PocoInstance.EndDepth); }
            set { ValidateNullableDoubleProperty(false, "EndDepth", EndDepth, value, PocoInstance.EndDepth, p => PocoInstance.EndDepth = p); }
        }

        [DataMember]
        public double? FormationBreakdownPressure
        {
            get { return GetPropertyValue("FormationBreakdownPressure", PocoInstance.FormationBreakdownPressure); }
            set { ValidateNullableDoubleProperty(false, "FormationBreakdownPressure", FormationBreakdownPressure, value, PocoInstance.FormationBreakdownPressure, p => PocoInstance.FormationBreakdownPressure = p); }
        }

        [DataMember]
        public double? InitialShutInPressure
        {
            get { return GetPropertyValue("InitialShutInPressure", PocoInstance.InitialShutInPressure); }
            set { ValidateNullableDoubleProperty(false, "InitialShutInPressure", InitialShutInPressure, value, PocoInstance.InitialShutInPressure, p => PocoInstance.InitialShutInPressure = p); }
        }

        [DataMember]
        public double? InjectionRate
        {
            get { return GetPropertyValue("InjectionRate", PocoInstance.InjectionRate); }
            set { ValidateNullableDoubleProperty(false, "InjectionRate", InjectionRate, value, PocoInstance.InjectionRate, p => PocoInstance.InjectionRate = p); }
        }

        /// <summary>
        /// LoadFormat goes through the non-reference id check, so changing it resets no reference.
        /// </summary>
        [DataMember]
        public int? LoadFormat
        {
            get { return GetPropertyValue("LoadFormat", PocoInstance.LoadFormat); }
            set { ValidateIntNonReferenceIdProperty("LoadFormat", LoadFormat, value, PocoInstance.LoadFormat, p => PocoInstance.LoadFormat = p); }
        }

        [DataMember]
        public double? ProppantAmount
        {
            get { return GetPropertyValue("ProppantAmount", PocoInstance.ProppantAmount); }
            set { ValidateNullableDoubleProperty(false, "ProppantAmount", ProppantAmount, value, PocoInstance.ProppantAmount, p => PocoInstance.ProppantAmount = p); }
        }

        /// <summary>
        /// Cache for the ProppantType wrapper, filled on the first read that finds a stored
        /// proppant type.
        /// </summary>
        private ProppantType _proppantType;

        [DataMember]
        public ProppantType ProppantType
        {
            get
            {
                if (_proppantType == null && PocoInstance.ProppantType != null)
                {
                    _proppantType = PocoInstance.ProppantType.GetOrCreateEntity<ProppantType>();
                }

                return _proppantType;
            }
            set
            {
                // The getter in this test loads _proppantType first, and a null value always
                // passes.
                if (!ReferenceEquals(ProppantType, value) || value == null)
                {
                    var previousValue = _proppantType;
                    _proppantType = value;
                    // Cast to the stored ProppantType type before it is written to the stored
                    // object.
                    PocoInstance.ProppantType = value == null ? null : (GARRALIN.Kingdom.POCO.ProppantType)value.PocoInstance;
                    FixupProppantType(previousValue);
                    OnNavigationPropertyChanged("ProppantType");
                }
            }
        }

        /// <summary>
        /// Copies the proppant type's Id into ProppantTypeId and records the old reference, except
        /// while deserializing.
        /// </summary>
        private void FixupProppantType(ProppantType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (ProppantType != null)
            {

                // Example: a proppant type with Id 11 sets ProppantTypeId to 11, and the reset
                // callback then finds matching ids.
                ProppantTypeId = ProppantType.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("ProppantType", previousValue);
            }
        }

        [DataMember]
        public int? ProppantTypeId
        {
            get { return GetNullableIdValue("ProppantTypeId", PocoInstance.ProppantTypeId); }
            set { ValidateNullableIntReferenceIdProperty("ProppantTypeId", ProppantTypeId, value, PocoInstance.ProppantTypeId, p => PocoInstance.ProppantTypeId = p, resetReference: ResetProppantType); }
        }

        /// <summary>
        /// Example: with proppant type Id 11 loaded, a new value of 12 or null clears the
        /// reference, while 11 keeps it.
        /// </summary>
        private void ResetProppantType(int? newValue)
        {
            if (!IsDeserializing && ProppantType != null && ProppantType.Id != newValue)
            {
                ProppantType = null;
            }
        }

        /// <summary>
        /// StageNumber is stored as a nullable double and checked through the same double check as
        /// the measured values.
        /// </summary>
        [DataMember]
        public double? StageNumber
        {
            get { return GetPropertyValue("StageNumber", PocoInstance.StageNumber); }
            set { ValidateNullableDoubleProperty(false, "StageNumber", StageNumber, value, PocoInstance.StageNumber, p => PocoInstance.StageNumber = p); }
        }

        [DataMember]
        public DateTime? StartDate
        {
            get { return GetPropertyValue("StartDate", PocoInstance.StartDate); }
            set { ValidateDateTimeProperty("StartDate", StartDate, value, PocoInstance.StartDate, p => PocoInstance.StartDate = p); }
        }

        [DataMember]
        public double? StartDepth
        {
            get { return GetPropertyValue("StartDepth", PocoInstance.StartDepth); }
            set { ValidateNullableDoubleProperty(false, "StartDepth", StartDepth, value, PocoInstance.StartDepth, p => PocoInstance.StartDepth = p); }
        }

        [DataMember]
        public string Summary
        {
            get { return GetPropertyValue("Summary", PocoInstance.Summary); }
            set { ValidateStringProperty("Summary", Summary, value, PocoInstance.Summary, true, 0, false, p => PocoInstance.Summary = p); }
        }

        [DataMember]
        public double? TreatmentAmount
        {
            get { return GetPropertyValue("TreatmentAmount", PocoInstance.TreatmentAmount); }
            set { ValidateNullableDoubleProperty(false, "TreatmentAmount", TreatmentAmount, value, PocoInstance.TreatmentAmount, p => PocoInstance.TreatmentAmount = p); }
        }

        /// <summary>
        /// TreatmentNumber uses the non-reference id check, so setting it touches no reference.
        /// </summary>
        [DataMember]
        public int? TreatmentNumber
        {
            get { return GetPropertyValue("TreatmentNumber", PocoInstance.TreatmentNumber); }
            set { ValidateIntNonReferenceIdProperty("TreatmentNumber", TreatmentNumber, value, PocoInstance.TreatmentNumber, p => PocoInstance.TreatmentNumber = p); }
        }

        /// <summary>
        /// Example: ids [3, 3, 9] give three deleted placeholders, two of them with Id 3. A null
        /// list gives an empty collection.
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

        internal static CompletionTreatment CreateEntityAsDeleted(int id)
        {
            // Id is set on a new stored object before MarkAsDeleted, and no other value is filled.
            var entity = new CompletionTreatment { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        /// <summary>
        /// Empty: this entity adds no checks beyond those its setters run.
        /// </summary>
        internal void ValidateEntity()
        {
        }
    }
}
