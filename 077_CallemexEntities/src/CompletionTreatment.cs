namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The completion treatment entity over the stored CompletionTreatment, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CompletionTreatment : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.CompletionTreatment PocoInstance;

        public CompletionTreatment()
        {
            InitializeNewEntity();
        }

        internal CompletionTreatment(GARRALIN.Kingdom.POCO.CompletionTreatment poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.CompletionTreatment();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<CompletionTreatment, GARRALIN.Kingdom.POCO.CompletionTreatment, TResult>(kingdomQueryable as IKingdomQueryable<CompletionTreatment>, originalExpression as Expression<Func<CompletionTreatment, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<CompletionTreatment, GARRALIN.Kingdom.POCO.CompletionTreatment, TEntity>(kingdomQueryable as IKingdomQueryable<CompletionTreatment>, (Expression<Func<CompletionTreatment, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "CompletionTreatmentSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        private TreatmentFluidType _treatmentFluidType;

        [DataMember]
        public TreatmentFluidType TreatmentFluidType
        {
            get
            {
                if (_treatmentFluidType == null && PocoInstance.TreatmentFluidType != null)
                {
                    _treatmentFluidType = PocoInstance.TreatmentFluidType.GetOrCreateEntity<TreatmentFluidType>();
                }

                return _treatmentFluidType;
            }
            set
            {
                if (!ReferenceEquals(TreatmentFluidType, value) || value == null)
                {
                    var previousValue = _treatmentFluidType;
                    _treatmentFluidType = value;
                    PocoInstance.TreatmentFluidType = value == null ? null : (GARRALIN.Kingdom.POCO.TreatmentFluidType)value.PocoInstance;
                    FixupTreatmentFluidType(previousValue);
                    OnNavigationPropertyChanged("TreatmentFluidType");
                }
            }
        }

        private void FixupTreatmentFluidType(TreatmentFluidType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (TreatmentFluidType != null)
            {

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
            set { ValidateNullableIntReferenceIdProperty("TreatmentFluidTypeId", TreatmentFluidTypeId, value, PocoInstance.TreatmentFluidTypeId, p => PocoInstance.TreatmentFluidTypeId = p, resetReference: ResetTreatmentFluidType); }
        }

        private void ResetTreatmentFluidType(int? newValue)
        {
            if (!IsDeserializing && TreatmentFluidType != null && TreatmentFluidType.Id != newValue)
            {
                TreatmentFluidType = null;
            }
        }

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
                if (!ReferenceEquals(TreatmentStatus, value) || value == null)
                {
                    var previousValue = _treatmentStatus;
                    _treatmentStatus = value;
                    PocoInstance.TreatmentStatus = value == null ? null : (GARRALIN.Kingdom.POCO.TreatmentStatus)value.PocoInstance;
                    FixupTreatmentStatus(previousValue);
                    OnNavigationPropertyChanged("TreatmentStatus");
                }
            }
        }

        private void FixupTreatmentStatus(TreatmentStatus previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (TreatmentStatus != null)
            {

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
            set { ValidateNullableIntReferenceIdProperty("TreatmentStatusId", TreatmentStatusId, value, PocoInstance.TreatmentStatusId, p => PocoInstance.TreatmentStatusId = p, resetReference: ResetTreatmentStatus); }
        }

        private void ResetTreatmentStatus(int? newValue)
        {
            if (!IsDeserializing && TreatmentStatus != null && TreatmentStatus.Id != newValue)
            {
                TreatmentStatus = null;
            }
        }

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
                if (!ReferenceEquals(TreatmentType, value) || value == null)
                {
                    var previousValue = _treatmentType;
                    _treatmentType = value;
                    PocoInstance.TreatmentType = value == null ? null : (GARRALIN.Kingdom.POCO.TreatmentType)value.PocoInstance;
                    FixupTreatmentType(previousValue);
                    OnNavigationPropertyChanged("TreatmentType");
                }
            }
        }

        private void FixupTreatmentType(TreatmentType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (TreatmentType != null)
            {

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

        private void ResetTreatmentType(int? newValue)
        {
            if (!IsDeserializing && TreatmentType != null && TreatmentType.Id != newValue)
            {
                TreatmentType = null;
            }
        }
    }
}
