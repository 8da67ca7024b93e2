using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;

using Callemex;
using Callemex.Data.Objects;
using Callemex.Data;

using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;

using Callemex.Entities.Properties;




namespace Callemex.Entities
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContractAttribute(IsReference = true)]
    [KnownTypeAttribute(typeof(RuleFeature))]
    [TableGuid("{A213E958-E0D5-4D50-8DBC-F0BBC8B8EFCA}")]
    [ObjectGuid("{A213E958-E0D5-4D50-8DBC-F0BBC8B8EFCA}")]
    public class RuleSymbolSetting : CallemexEntity,
        IEntityWithAuditInfo, IEntityWithAuditUserInfo
    {
        internal GARRALIN.Kingdom.POCO.RuleSymbolSetting PocoInstance;
    
        #region Entity Factory Methods
    	public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<System.Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<RuleSymbolSetting, GARRALIN.Kingdom.POCO.RuleSymbolSetting, TResult>(kingdomQueryable as IKingdomQueryable<RuleSymbolSetting>, originalExpression as Expression<System.Func<RuleSymbolSetting, TResult>>, currentAuthorId);
        }
    
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<System.Func<RuleSymbolSetting, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<RuleSymbolSetting, GARRALIN.Kingdom.POCO.RuleSymbolSetting, TEntity>(kingdomQueryable as IKingdomQueryable<RuleSymbolSetting>, originalExpression, currentAuthorId);
        }
        #endregion
        
        /// <summary>
        /// Initialize a new pocoEntity
        /// </summary>
        private void InitializeNewEntity(){
           PocoInstance = new GARRALIN.Kingdom.POCO.RuleSymbolSetting();
           BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
		}		

        /// <summary>
        /// Initialize a new RuleSymbolSetting object.
        /// </summary>
        public RuleSymbolSetting()
        {
            InitializeNewEntity();
        }
    
        /// <summary>
        /// Initialize a RuleSymbolSetting object, used for KingdomContext queries
        /// </summary>
        internal RuleSymbolSetting(GARRALIN.Kingdom.POCO.RuleSymbolSetting poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }
        
        public RuleSymbolSetting(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }
        
        /// <summary>
        /// Access to inner poco type instance
        /// </summary> 
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance;  }
        }		

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>		
        [DataMemberAttribute()]
        [DisplayName("Rule Feature ID")]
        public System.Int32 RuleFeatureId
        {
            get
            {               
               return GetPropertyValue<System.Int32>(
                            PropertyName.RuleFeatureId,
                            PocoInstance.RuleFeatureId);
            }
            set
            {
               _dbCompositeKeysString = null;
               ValidateIntNonReferenceIdProperty(
                            PropertyName.RuleFeatureId,
                            RuleFeatureId,
                            value,
                            PocoInstance.RuleFeatureId,
                            SetPocoRuleFeatureId,
                            newValue => { },
                            OnRuleFeatureIdChanged);
            }
        }
        private void OnRuleFeatureIdChanged()
        {       
           
            if(ChangeTracker.State == ObjectState.Added)
            {
                if(RuleFeature != null && RuleFeature.Id != RuleFeatureId)
                {
                    throw new InvalidOperationException(Resources.SetRuleFeatureIdWhenRuleFeatureAttachedIsNotAllowed);
                }
                Id = RuleFeatureId;
                SetIdAndUpdateItsAssociationReferenceId(Id);
            }
            else
            {
                throw new InvalidOperationException(Resources.RuleFeatureIdCanOnlyBeChangedInAddedState);
            }
        }
        private void SetPocoRuleFeatureId (System.Int32 newValue)
        {
            PocoInstance.RuleFeatureId = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>		
        [DataMemberAttribute()]
        [DisplayName("Symbol ID")]
        public System.Int32 SymbolId
        {
            get
            {               
               return GetPropertyValue<System.Int32>(
                            PropertyName.SymbolId,
                            PocoInstance.SymbolId);
            }
            set
            {
               ValidateIntNonReferenceIdProperty(
                            PropertyName.SymbolId,
                            SymbolId,
                            value,
                            PocoInstance.SymbolId,
                            SetPocoSymbolId,
                            newValue => { },
                            () => { });
            }
        }
        private void SetPocoSymbolId (System.Int32 newValue)
        {
            PocoInstance.SymbolId = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>		
        [DataMemberAttribute()]
        [DisplayName("Symbol Color")]
        public System.Int32 SymbolColor
        {
            get
            {               
               return GetPropertyValue<System.Int32>(
                            PropertyName.SymbolColor,
                            PocoInstance.SymbolColor);
            }
            set
            {
               ValidateIntNonReferenceIdProperty(
                            PropertyName.SymbolColor,
                            SymbolColor,
                            value,
                            PocoInstance.SymbolColor,
                            SetPocoSymbolColor,
                            newValue => { },
                            () => { });
            }
        }
        private void SetPocoSymbolColor (System.Int32 newValue)
        {
            PocoInstance.SymbolColor = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>		
        [DataMemberAttribute()]
        [DisplayName("Symbol Size")]
        public System.Double SymbolSize
        {
            get
            {               
               return GetPropertyValue<System.Double>(
                            PropertyName.SymbolSize,
                            PocoInstance.SymbolSize);
            }
            set
            {
               ValidateDoubleProperty(
                            PropertyName.SymbolSize,
                            SymbolSize,
                            value,
                            PocoInstance.SymbolSize,
                            SetPocoSymbolSize,
                            newValue => { },
                            () => { });
            }
        }
        private void SetPocoSymbolSize (System.Double newValue)
        {
            PocoInstance.SymbolSize = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>		
        [DataMemberAttribute()]
        [DisplayName("Create Date")]
        public Nullable<System.DateTime> CreateDate
        {
            get
            {               
               return GetPropertyValue(
                            PropertyName.CreateDate,
                            PocoInstance.CreateDate);
            }
            internal set
            {
               ValidateDateTimeProperty(
                            PropertyName.CreateDate,
                            CreateDate,
                            value,
                            PocoInstance.CreateDate,
                            SetPocoCreateDate,
                            newValue => { },
                            () => { });
            }
        }
        private void SetPocoCreateDate (Nullable<System.DateTime> newValue)
        {
            PocoInstance.CreateDate = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>		
        [DataMemberAttribute()]
        [DisplayName("Create By")]
        public System.String CreateBy
        {
            get
            {               
               return GetPropertyValue<System.String>(
                            PropertyName.CreateBy,
                            PocoInstance.CreateBy);
            }
            internal set
            {
               ValidateStringProperty(
                            PropertyName.CreateBy,
                            CreateBy,
                            value,
                            PocoInstance.CreateBy,
                            true,
                            255,
                            false,
                            SetPocoCreateBy,
                            newValue => { },
                            () => { });
            }
        }
        private void SetPocoCreateBy (System.String newValue)
        {
            PocoInstance.CreateBy = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>		
        [DataMemberAttribute()]
        [DisplayName("Last Modify Date")]
        public Nullable<System.DateTime> LastModifyDate
        {
            get
            {               
               return GetPropertyValue(
                            PropertyName.LastModifyDate,
                            PocoInstance.LastModifyDate);
            }
            internal set
            {
               ValidateDateTimeProperty(
                            PropertyName.LastModifyDate,
                            LastModifyDate,
                            value,
                            PocoInstance.LastModifyDate,
                            SetPocoLastModifyDate,
                            newValue => { },
                            () => { });
            }
        }
        private void SetPocoLastModifyDate (Nullable<System.DateTime> newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>		
        [DataMemberAttribute()]
        [DisplayName("Last Modify By")]
        public System.String LastModifyBy
        {
            get
            {               
               return GetPropertyValue<System.String>(
                            PropertyName.LastModifyBy,
                            PocoInstance.LastModifyBy);
            }
            internal set
            {
               ValidateStringProperty(
                            PropertyName.LastModifyBy,
                            LastModifyBy,
                            value,
                            PocoInstance.LastModifyBy,
                            true,
                            255,
                            false,
                            SetPocoLastModifyBy,
                            newValue => { },
                            () => { });
            }
        }
        private void SetPocoLastModifyBy (System.String newValue)
        {
            PocoInstance.LastModifyBy = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>		
        [DataMemberAttribute()]
        public Nullable<System.Int32> CreateById
        {
            get
            {               
               return GetNullableIdValue(
                            PropertyName.CreateById,
                            PocoInstance.CreateById);
            }
            internal set
            {
               ValidateIntNonReferenceIdProperty(
                            PropertyName.CreateById,
                            CreateById,
                            value,
                            PocoInstance.CreateById,
                            SetPocoCreateById,
                            newValue => { },
                            () => { });
            }
        }
        private void SetPocoCreateById (Nullable<System.Int32> newValue)
        {
            PocoInstance.CreateById = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>		
        [DataMemberAttribute()]
        public Nullable<System.Int32> LastModifyById
        {
            get
            {               
               return GetNullableIdValue(
                            PropertyName.LastModifyById,
                            PocoInstance.LastModifyById);
            }
            internal set
            {
               ValidateIntNonReferenceIdProperty(
                            PropertyName.LastModifyById,
                            LastModifyById,
                            value,
                            PocoInstance.LastModifyById,
                            SetPocoLastModifyById,
                            newValue => { },
                            () => { });
            }
        }
        private void SetPocoLastModifyById (Nullable<System.Int32> newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public RuleFeature RuleFeature
        {
            get
            {
                if (_ruleFeature == null
                    && PocoInstance.RuleFeature != null)
                {
                    _ruleFeature = ExtensionMethods.GetOrCreateEntity<RuleFeature>(PocoInstance.RuleFeature);
                }
                return _ruleFeature;
            }
            set
            {
                if (!ReferenceEquals(RuleFeature, value) || value == null)
                {
                    if (ChangeTracker.ChangeTrackingEnabled
                        && ChangeTracker.State != ObjectState.Added
                        && value != null
                        && PocoInstance.Id != value.PocoInstance.Id)
                    {
                        throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                    }
                    var previousValue = _ruleFeature;
                    _ruleFeature = value;
                    PocoInstance.RuleFeature = (value == null) ? null : value.PocoInstance;
                    FixupRuleFeature(previousValue);
                    OnNavigationPropertyChanged("RuleFeature");
                }
            }
        }
        private RuleFeature _ruleFeature;

        #endregion
        #region Model Behaviors

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // When the Cast/Parent item is marked as Deleted, mark this item
            // as Deleted also.
            if (e.NewState == ObjectState.Deleted)
            {
                MarkAsDeleted();
            }
        }

        /// <summary>
        /// Create deleted entities from list of identities for client to track and delete at time of save.
        /// </summary>
        /// <param name="ids">list of PK of entities to be deleted</param>
        /// <returns></returns>
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
            {
                return new Collection<CallemexEntity>();
            }
      
            Collection<CallemexEntity> entities = new Collection<CallemexEntity>();
            foreach (int id in ids)
            {
                entities.Add(CreateEntityAsDeleted(id));
            }
            return entities;
        }
        
        /// <summary>
        /// Create a deleted entity from identity for client to track and delete at time of save.
        /// </summary>
        /// <param name="id">Identity of entity to be deleted</param>
        /// <returns></returns>
        internal static RuleSymbolSetting CreateEntityAsDeleted(int id)
        {
            var entity = new RuleSymbolSetting{

                   Id = id
                   
            };
            entity.MarkAsDeleted();
            return entity;
        }
        #endregion
        #region Entity Metadata
    
        /// <summary>
        /// No Entity Metadata Documentation available.
        /// </summary>
        public static class PropertyName 
        {
            public const string Id = "Id";
            public const string RuleFeatureId = "RuleFeatureId";
            public const string SymbolId = "SymbolId";
            public const string SymbolColor = "SymbolColor";
            public const string SymbolSize = "SymbolSize";
            public const string CreateDate = "CreateDate";
            public const string CreateBy = "CreateBy";
            public const string LastModifyDate = "LastModifyDate";
            public const string LastModifyBy = "LastModifyBy";
            public const string CreateById = "CreateById";
            public const string LastModifyById = "LastModifyById";
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>
            { 
        		PropertyName.RuleFeatureId
            });
        }
        
        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>
        {
            { PropertyName.RuleFeatureId, true },
        };
        
        /// <summary>
        /// The name of the entity set for the entity.
        /// </summary>
        public override string EntitySetName
        {
            get
            {
                return "RuleSymbolSettingSet";
            }
        }
        
        /// <summary>
        /// No Entity Metadata Documentation available.
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var entities = new List<ICallemexEntity>();
                if(this.RuleFeature.IsNotNull()) entities.Add(this.RuleFeature);
                return entities;
            }
        }

		
        /// <summary>
        /// Marks itself and all children down the hierarchy entity graph invalid.
        /// </summary>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                var errorMessage = String.Format(
                    CultureInfo.CurrentCulture,
                    Resources.InvalidParent,
                    patentEntity.GetType().Name,
                    GetType().Name);
                errorHandler(this, new ConstraintException(errorMessage));
                return;
            }
        }

        /// <summary>
        /// No Entity Metadata Documentation available.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            RuleFeature = null;
        }
    
        #endregion
        #region Association Fixup
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private void FixupRuleFeature(RuleFeature previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && ReferenceEquals(previousValue.RuleSymbolSetting, this))
            {
                previousValue.RuleSymbolSetting = null;
            }
        
            if (RuleFeature != null)
            {
                RuleFeature.RuleSymbolSetting = this;
                Id = RuleFeature.Id;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("RuleFeature")
                    && ChangeTracker.OriginalValues["RuleFeature"] == RuleFeature)
                {
                    ChangeTracker.OriginalValues.Remove("RuleFeature");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("RuleFeature", previousValue);
                }
                if (RuleFeature != null && !RuleFeature.ChangeTracker.ChangeTrackingEnabled)
                {
                    RuleFeature.StartTracking();
                }
            }
        }

        #endregion
        #region bulk operation for entities

        /// <summary>
        /// No documentation available.
        /// </summary>
        internal override bool IsNaturalKeyModified()
        {
             return ChangeTracker.OriginalValues.Any(e => RuleSymbolSetting.PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }
        
        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
            if(!ValidateNaturalKey("RuleSymbolSetting.RuleFeatureId", RuleFeatureId))
            {
                            return false;
            }
            return true;
        }
        
        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }
        
       /// <summary>
        /// No documentation available.
        /// </summary>
        internal override string GetCompositekeysString()
        {
            StringBuilder compositeKeyBuilder = new StringBuilder();
            string separator = string.Empty;
            compositeKeyBuilder.Append(separator);
            if (RuleFeatureId.IsNotNull())
            {
               compositeKeyBuilder.Append(RuleFeatureId.ToString(CultureInfo.InvariantCulture));
            }
            separator = ":";
            return compositeKeyBuilder.ToString();
        }
        
        
        #region natural keys

        /// <summary>
        /// No documentation available.
        /// </summary>
        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>(new List<string> { 
		        PropertyName.RuleFeatureId });
            }
        }
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id); 
        }
        internal override string EntityQueryTableName { get { return "T_RuleSymbolSetting";  } }
        internal override string EntityQueryOracleTableName { get { return "T_RULESYMBOLSETTING"; } }

        private static Dictionary<string, string> _dBAttributeColumnPairs =
                                             new Dictionary<string, string>
                                             {
                                                { PropertyName.Id, "ID" },
											    { PropertyName.RuleFeatureId, "RuleFeatureID" },
											    { PropertyName.SymbolId, "SymbolID" },
											    { PropertyName.SymbolColor, "SymbolColor" },
											    { PropertyName.SymbolSize, "SymbolSize" },
											    { PropertyName.CreateDate, "CreateDate" },
											    { PropertyName.CreateBy, "CreateBy" },
											    { PropertyName.LastModifyDate, "LastModifyDate" },
											    { PropertyName.LastModifyBy, "LastModifyBy" },
											    { PropertyName.CreateById, "CreateByID" },
											    { PropertyName.LastModifyById, "LastModifyByID" },
                                             };
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return (from e in entities
                    select e as RuleSymbolSetting).ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("RuleFeature"))
            {
                ChangeTracker.OriginalValues.Remove("RuleFeature");
            }
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }
            List<int> allIds = entities.Select(e => e.Id).ToList();
            var mysqlRelatedDataFromDb = pocoContext.RuleSymbolSettingSet
                                                   .AsNoTracking()
                                                   .WhereIn(e => e.Id, allIds);
            var orignalItemDictionary = mysqlRelatedDataFromDb.ToDictionary(e => e.Id);
            var actuaIdList = mysqlRelatedDataFromDb.Select(e => e.Id).ToList();

            foreach (RuleSymbolSetting item in entities)
            {
                if (!IdDoesNotExistsInDatabase(actuaIdList, item))
                {
                    var superItem = orignalItemDictionary[item.Id];
                    item.StopTracking();
                    item.BulkActions |= BulkActionFlags.BulkLoad;
                    item.BulkLoadCloneNotModifiedPropertyValuesWithoutId(superItem);
                    item.RemoveModifiedNavigationPropertyFromModifiedList();
                    item.StartTracking();
                }
            }
        }
        internal void ValidateEntity()
        {
        }
   void IEntityWithAuditUserInfo.SetLastModifyById(int id)
   {
       LastModifyById = id;
   }
   protected override void OnPropertyChanged(string propertyName)
   {
       if (ChangeTracker.State == ObjectState.Added && propertyName == "Id")
       {
           RuleFeatureId = Id;
       }
       base.OnPropertyChanged(propertyName);
   }
   #endregion

   internal override bool IdDoesNotExistsInDatabase(List<int> actuaIdList, CallemexEntity newItem)
   {
       if (!actuaIdList.Contains(newItem.Id))
       {
           newItem.ChangeTracker.State = ObjectState.Added;
           return true;
       }
       return false;
   }

   #endregion
  }
}
