using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Entity.Infrastructure;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using Callemex.Data.Objects;

namespace Callemex.Entities
{
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(IntervalRecord))]
    [KnownType(typeof(IntervalAttribute))]
    [TableGuid("{AD3D168D-3AA6-4F92-A502-A8DB1EAACD62}")]
    [ObjectGuid("{AF2358CC-F4B8-436B-8726-C412754381CB}")]
    public class IntervalTimeValue : CallemexEntity, IEntityWithAuditUserInfo
    {
        #region Static Property Name Class
        public static class PropertyName
        {
            public const string Id =
                "Id";
            public const string IntervalAttributeId =
                "IntervalAttributeId";
            public const string IntervalRecordId =
                "IntervalRecordId";
            public const string Value =
                "Value";
            public const string CreateById =
                "CreateById";
            public const string CreateDate =
                "CreateDate";
            public const string LastModifyById =
                "LastModifyById";
            public const string LastModifyDate =
                "LastModifyDate";

            public static Collection<string> NaturalKeyPropertyNames =
            new Collection<string>(new List<string>() {IntervalAttributeId, IntervalRecordId});
        }
        #endregion
        internal GARRALIN.Kingdom.POCO.IntervalTimeValue PocoInstance;

        #region Getinstance Methods

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(
            IKingdomQueryable<TEntity> kingdomQueryable, 
            System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, 
            int currentAuthorId) 
        {
            return new SelectedKingdomQueryable<IntervalTimeValue, GARRALIN.Kingdom.POCO.IntervalTimeValue, TResult>(
                kingdomQueryable as IKingdomQueryable<IntervalTimeValue>, 
                originalExpression as System.Linq.Expressions.Expression<Func<IntervalTimeValue, TResult>>,
                currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(
            IKingdomQueryable<TEntity> kingdomQueryable,
            int currentAuthorId)
        {
            System.Linq.Expressions.Expression<Func<IntervalTimeValue, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<IntervalTimeValue, GARRALIN.Kingdom.POCO.IntervalTimeValue, TEntity>(
                kingdomQueryable as IKingdomQueryable<IntervalTimeValue>,
                originalExpression,
                currentAuthorId);
        }
        #endregion


        #region Constructors

        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.IntervalTimeValue();
            base.BaseInitialize(
                this.PocoInstance,
                ObjectState.Added,
                CRUDOption.Create);
        }
        
        public IntervalTimeValue()
        {
            InitializeNewEntity();
        }

        internal IntervalTimeValue(GARRALIN.Kingdom.POCO.IntervalTimeValue poco)
        {
            this.PocoInstance = poco;
            base.BaseInitialize(
                poco,
                ObjectState.Unchanged,
                CRUDOption.None);
        }
        
        public IntervalTimeValue(CRUDOption option)
        {
            InitializeNewEntity();
            base.EntityCRUDOption = option;
        }
        
        internal override IKingdomPocoEntity ICallemexPocoEntity 
        {
             get {return this.PocoInstance;}
        }
        #endregion
        #region Scalar Properties

        [DataMember()]
        public int IntervalAttributeId
        {
            get
            {
               return base.GetPropertyValue("IntervalAttributeId", this.PocoInstance.IntervalAttributeId);
            }
            set
            {
                this._dbCompositeKeysString = null;
                base.ValidateIntReferenceIdProperty(
                    "IntervalAttributeId",
                    this.IntervalAttributeId,
                    value,
                    this.PocoInstance.IntervalAttributeId,
                    SetPocoIntervalAttributeId,
                    (int newValue) => { },
                    () => { },
                    ResetIntervalAttribute);
            }
        }

        private void SetPocoIntervalAttributeId(int newValue)
        {
            this.PocoInstance.IntervalAttributeId = newValue;
        }

        private void ResetIntervalAttribute(int newValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (this.IntervalAttribute != null &&
                this.IntervalAttribute.Id != newValue &&
                (this.IntervalAttribute.Id > 0 || newValue.IsNotNull()))
            {
                this.IntervalAttribute = null;
            }
        }
        [DataMember()]
        public int IntervalRecordId
        {
            get
            {
               return base.GetPropertyValue("IntervalRecordId", this.PocoInstance.IntervalRecordId);
            }
            set
            {
                this._dbCompositeKeysString = null;
                base.ValidateIntReferenceIdProperty(
                    "IntervalRecordId",
                    this.IntervalRecordId,
                    value,
                    this.PocoInstance.IntervalRecordId,
                    SetPocoIntervalRecordId,
                    (int newValue) => { },
                    () => { },
                    ResetIntervalRecord);
            }
        }

        private void SetPocoIntervalRecordId(int newValue)
        {
            this.PocoInstance.IntervalRecordId = newValue;
        }

        private void ResetIntervalRecord(int newValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (this.IntervalRecord != null &&
                this.IntervalRecord.Id != newValue &&
                (this.IntervalRecord.Id > 0 || newValue.IsNotNull()))
            {
                this.IntervalRecord = null;
            }
        }
        [DataMember()]
        public DateTime Value
        {
            get
            {
               return base.GetPropertyValue("Value", this.PocoInstance.Value);
            }
            set
            {
                base.ValidateDateTimeProperty(
                    "Value",
                    this.Value,
                    value,
                    this.PocoInstance.Value,
                    SetPocoValue,
                    (DateTime newValue) => { },
                    () => { });
            }
        }

        private void SetPocoValue(DateTime newValue)
        {
            this.PocoInstance.Value = newValue;
        }
        [DataMember()]
        public Nullable<int> CreateById
        {
            get
            {
               return base.GetNullableIdValue("CreateById", this.PocoInstance.CreateById);
            }
            internal set
            {
                base.ValidateIntNonReferenceIdProperty(
                    "CreateById",
                    this.CreateById,
                    value,
                    this.PocoInstance.CreateById,
                    SetPocoCreateById,
                    (int? newValue) => { },
                    () => { });
            }
        }

        private void SetPocoCreateById(int? newValue)
        {
            this.PocoInstance.CreateById = newValue;
        }
        [DataMember()]
        public Nullable<System.DateTime> CreateDate
        {
            get
            {
               return base.GetPropertyValue("CreateDate", this.PocoInstance.CreateDate);
            }
            internal set
            {
                base.ValidateDateTimeProperty(
                    "CreateDate",
                    this.CreateDate,
                    value,
                    this.PocoInstance.CreateDate,
                    SetPocoCreateDate,
                    (DateTime? newValue) => { },
                    () => { });
            }
        }

        private void SetPocoCreateDate(DateTime? newValue)
        {
            this.PocoInstance.CreateDate = newValue;
        }
        [DataMember()]
        public Nullable<int> LastModifyById
        {
            get
            {
               return base.GetNullableIdValue("LastModifyById", this.PocoInstance.LastModifyById);
            }
            internal set
            {
                base.ValidateIntNonReferenceIdProperty(
                    "LastModifyById",
                    this.LastModifyById,
                    value,
                    this.PocoInstance.LastModifyById,
                    SetPocoLastModifyById,
                    (int? newValue) => { },
                    () => { });
            }
        }

        private void SetPocoLastModifyById(int? newValue)
        {
            this.PocoInstance.LastModifyById = newValue;
        }
        [DataMember()]
        public Nullable<System.DateTime> LastModifyDate
        {
            get
            {
               return base.GetPropertyValue("LastModifyDate", this.PocoInstance.LastModifyDate);
            }
            internal set
            {
                base.ValidateDateTimeProperty(
                    "LastModifyDate",
                    this.LastModifyDate,
                    value,
                    this.PocoInstance.LastModifyDate,
                    SetPocoLastModifyDate,
                    (DateTime? newValue) => { },
                    () => { });
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            this.PocoInstance.LastModifyDate = newValue;
        }
        #endregion//end scalar properties
        #region Navigation Properties
        private IntervalRecord _intervalRecord;
        [DataMember()]
        public IntervalRecord IntervalRecord
        {
            get
            {
                if (_intervalRecord == null && this.PocoInstance.IntervalRecord != null) 
                {
                    _intervalRecord = this.PocoInstance.IntervalRecord.GetOrCreateEntity<IntervalRecord>();
                }
            
                return _intervalRecord;
            }
            set
            {
                if (!ReferenceEquals(this.IntervalRecord, value) ||
                    value == null)
                {
                    IntervalRecord previousValue = _intervalRecord;
                    _intervalRecord = value;
                    this.PocoInstance.IntervalRecord = value == null ? null : value.PocoInstance;
                    FixupIntervalRecord(previousValue);
                    OnNavigationPropertyChanged("IntervalRecord");
                }
            }
        }

        private IntervalAttribute _intervalAttribute;
        [DataMember()]
        public IntervalAttribute IntervalAttribute
        {
            get
            {
                if (_intervalAttribute == null && this.PocoInstance.IntervalAttribute != null) 
                {
                    _intervalAttribute = this.PocoInstance.IntervalAttribute.GetOrCreateEntity<IntervalAttribute>();
                }
            
                return _intervalAttribute;
            }
            set
            {
                if (!ReferenceEquals(this.IntervalAttribute, value) ||
                    value == null)
                {
                    IntervalAttribute previousValue = _intervalAttribute;
                    _intervalAttribute = value;
                    this.PocoInstance.IntervalAttribute = value == null ? null : value.PocoInstance;
                    FixupIntervalAttribute(previousValue);
                    OnNavigationPropertyChanged("IntervalAttribute");
                }
            }
        }
        #endregion//end navigation properties
        static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory =
           new Dictionary<string,bool>()
                       {
                            { "IntervalAttributeId",  true},
                            { "IntervalRecordId",  true}
                       };
        internal static System.Collections.ObjectModel.Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids) {
            System.Collections.ObjectModel.Collection<CallemexEntity> intervaltimevalues = new System.Collections.ObjectModel.Collection<CallemexEntity>();
            if (ids == null) {
                return intervaltimevalues;
            }
            foreach (int id in ids) {
                
                intervaltimevalues.Add(CreateEntityAsDeleted(id));

            }
            return intervaltimevalues;
        }

        internal static IntervalTimeValue CreateEntityAsDeleted(int id) {
            IntervalTimeValue intervaltimevalue = new IntervalTimeValue{Id = id};

            intervaltimevalue.MarkAsDeleted();
            return intervaltimevalue; 
        }

        public override string EntitySetName
        {
           get
           {
                return "IntervalTimeValueSet";
           }
        }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities 
        {
            get 
            {
                var entities = new List<ICallemexEntity>();
                    if (this.IntervalRecord.IsNotNull()) {
                        entities.Add(this.IntervalRecord);
                    }
                    if (this.IntervalAttribute.IsNotNull()) {
                        entities.Add(this.IntervalAttribute);
                    }
                return entities;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler) {
            if (IsEntityValid) {
                string message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(message));
            }
        }

        protected override void ClearNavigationProperties()
        {
            this.IntervalRecord = null;
            this.IntervalAttribute = null;
        }

        private void FixupIntervalRecord(IntervalRecord previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.IntervalTimeValues.Remove(this);
            }

            if (this.IntervalRecord != null)
            {
                this.IntervalRecord.IntervalTimeValues.Add(this);
                IntervalRecordId = this.IntervalRecord.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled) 
            {
                if (ChangeTracker.OriginalValues.ContainsKey("IntervalRecord")
                    && (ChangeTracker.OriginalValues["IntervalRecord"] == this.IntervalRecord))
                {
                    ChangeTracker.OriginalValues.Remove("IntervalRecord");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("IntervalRecord", previousValue);
                }
                
                if (this.IntervalRecord != null && !this.IntervalRecord.ChangeTracker.ChangeTrackingEnabled) 
                {
                    this.IntervalRecord.StartTracking();
                }

            }
        }
        private void FixupIntervalAttribute(IntervalAttribute previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.IntervalTimeValues.Remove(this);
            }

            if (this.IntervalAttribute != null)
            {
                this.IntervalAttribute.IntervalTimeValues.Add(this);
                IntervalAttributeId = this.IntervalAttribute.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled) 
            {
                if (ChangeTracker.OriginalValues.ContainsKey("IntervalAttribute")
                    && (ChangeTracker.OriginalValues["IntervalAttribute"] == this.IntervalAttribute))
                {
                    ChangeTracker.OriginalValues.Remove("IntervalAttribute");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("IntervalAttribute", previousValue);
                }
                
                if (this.IntervalAttribute != null && !this.IntervalAttribute.ChangeTracker.ChangeTrackingEnabled) 
                {
                    this.IntervalAttribute.StartTracking();
                }

            }
        }
        

        
        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any((e)=>
                 {
                       return PropertyName.NaturalKeyPropertyNames.Contains(e.Key);
                 });
        }

        internal override bool IsNaturalKeyValid() {
            this.naturalKeyError = "";
            if (!ValidateNaturalKey("IntervalTimeValue.IntervalAttributeId", IntervalAttributeId))
            {
                return false;
            }
            if (!ValidateNaturalKey("IntervalTimeValue.IntervalRecordId", IntervalRecordId))
            {
                return false;
            }
            return true;
        }

        internal override bool IsNaturalKeyRequired (string propertyName) {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        internal override string GetCompositekeysString()
        {


             StringBuilder builder = new StringBuilder();

             string delimiter = "";
             builder.Append (delimiter);

             if(IntervalAttributeId.IsNotNull())
             {
                 builder.Append (IntervalAttributeId.ToString(CultureInfo.InvariantCulture));
             }
             delimiter = ":";
             builder.Append (delimiter);

             if(IntervalRecordId.IsNotNull())
             {
                 builder.Append (IntervalRecordId.ToString(CultureInfo.InvariantCulture));
             }
             delimiter = ":";

             return builder.ToString();
        }

        internal override System.Collections.ObjectModel.ReadOnlyCollection<string> CompositeKeys {
            get {
                return new System.Collections.ObjectModel.ReadOnlyCollection<string>(new List<string>(){ "IntervalAttributeId", "IntervalRecordId"});
            }
        }
        
        internal override void SetIdAndUpdateItsAssociationReferenceId (int id) {
             base.SetIdAndUpdateItsAssociationReferenceId(id);
        }
        
        
        private static Dictionary<string, string> _dBAttributeColumnPairs =
            new Dictionary<string, string>
                {
                    {"Value", "AttributeValue"},
                    {"IntervalAttributeId", "IntervalAttributeID"},
                    {"IntervalRecordId", "IntervalRecordID"},
                    {"Id", "ID"},
                    {"CreateById", "CreateByID"},
                    {"CreateDate", "CreateDate"},
                    {"LastModifyById", "LastModifyByID"},
                    {"LastModifyDate", "LastModifyDate"}
                };

        internal override string EntityQueryTableName
        {
           get
           {
                return @"
              SELECT idv.ID, idv.IntervalRecordID, idv.IntervalAttributeID, idv.AttributeValue, idv.CreateByID, idv.CreateDate, idv.LastModifyByID, idv.LastModifyDate, ia.VariantType
              FROM T_IntervalDateValue AS idv
              INNER JOIN (SELECT ID, VariantType FROM T_IntervalAttribute WHERE VariantType = 9) AS ia
              ON idv.IntervalAttributeID = ia.ID
            ";
           }
        }

        internal override string EntityQueryOracleTableName
        {
           get
           {
                return @"
              SELECT IDV.ID, IDV.INTERVALRECORDID, IDV.INTERVALATTRIBUTEID, IDV.ATTRIBUTEVALUE, IDV.CREATEBYID, IDV.CREATEDATE, IDV.LASTMODIFYBYID, IDV.LASTMODIFYDATE, IA.VARIANTTYPE
              FROM T_INTERVALDATEVALUE IDV
              INNER JOIN (SELECT ID, VARIANTTYPE FROM T_INTERVALATTRIBUTE WHERE VARIANTTYPE = 9) IA
              ON IDV.INTERVALATTRIBUTEID = IA.ID
            ";
           }
        }

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }

        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as IntervalTimeValue).ToList().AsDataReader();
        }
        
        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("IntervalRecord"))
            {
                ChangeTracker.OriginalValues.Remove("IntervalRecord");
            }
            if (ChangeTracker.OriginalValues.ContainsKey("IntervalAttribute"))
            {
                ChangeTracker.OriginalValues.Remove("IntervalAttribute");
            }
        }

        public override bool IsView
        {
            get
            {
                return true;
            }
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (
                entities == null ||
                entities.Count() == 0 ||
                pocoContext == null
                )
            {
                return;
            }

            var ids = entities.Select(e => e.Id).ToList();

            var dbItems = ((DbQuery<GARRALIN.Kingdom.POCO.IntervalTimeValue>)pocoContext.IntervalTimeValueSet)
                .AsNoTracking()
                .WhereIn(e => e.Id, ids);

            var idValuePairs = dbItems.ToDictionary(e => e.Id);
            var dbIds = dbItems.Select(e => e.Id).ToList();

            foreach (IntervalTimeValue entity in entities)
            {
                 if (IdDoesNotExistsInDatabase(dbIds, entity)) continue;   

                 GARRALIN.Kingdom.POCO.IntervalTimeValue poco = idValuePairs[entity.Id];

                 entity.StopTracking();
                 entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                 entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);

                 entity.RemoveModifiedNavigationPropertyFromModifiedList();
                 
                 entity.StartTracking();

                }
            
            

        }

        internal void ValidateEntity() {
        }

        void IEntityWithAuditUserInfo.SetLastModifyById(int id) {
            this.LastModifyById = id;
        }
    }
}
