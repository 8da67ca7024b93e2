namespace Callemex.Entities
{
    #region Namespaces
    
    #region Standard Using Statements
    
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    
    #endregion
    
    #region WITS Using Statement
    using Callemex;
    using Callemex.Data;
    using Callemex.Data.Objects;
    using Extension = Callemex.Entities.ExtensionMethods;
    using Callemex.Entities.Properties;
    using Callemex.Entities.UtilityFunctions;
    
    
    #endregion
    
    #region Import Using Statements
    
    #endregion
    
    #region Export Using Statements
    
    /// <summary>
    /// Describes CoreFormation Entity
    /// </summary>
    [DataContract(IsReference = true), TableGuid("{70A00046-1D5F-11D1-8BD2-006008A4FABF}"), ObjectGuid("{70A00046-1D5F-11D1-8BD2-006008A4FABF}")]
    [KnownType(typeof(CoreDescription))]
    [KnownType(typeof(FormationName))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    public class CoreFormation : CallemexEntity, IEntityWithAuditUserInfo
    {
    
    #endregion
    
        internal GARRALIN.Kingdom.POCO.CoreFormation PocoInstance;
        
        #region Private Variables
        
        private CoreDescription _coreDescription;
        private FormationName _formationName;
        
        #endregion
        
        #region GetInstance
        
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<CoreFormation, GARRALIN.Kingdom.POCO.CoreFormation, TResult>(kingdomQueryable as IKingdomQueryable<CoreFormation>, originalExpression as Expression<Func<CoreFormation, TResult>>, currentAuthorId);
        }
        
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<CoreFormation, TEntity>> expression = null;
            return new SelectedKingdomQueryable<CoreFormation, GARRALIN.Kingdom.POCO.CoreFormation, TEntity>(kingdomQueryable as IKingdomQueryable<CoreFormation>, expression, currentAuthorId);
        }
        
        #endregion            
      
        #region Constructors

        /// <summary>
        /// For internal computation use only
        /// </summary>
        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.CoreFormation();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.None);
        }

        public CoreFormation() 
        {
            InitializeNewEntity();
        }
        internal CoreFormation(GARRALIN.Kingdom.POCO.CoreFormation poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }
        public CoreFormation(CRUDOption option) : this()
        {
            EntityCRUDOption = option;
        }
        #endregion    
        #region Public Properties

        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }
        
        [DataMember]
        public int CoreDescriptionId
        {
            get
            {
                return GetPropertyValue<int>(PropertyName.CoreDescriptionId, PocoInstance.CoreDescriptionId);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty(PropertyName.CoreDescriptionId, CoreDescriptionId, value, PocoInstance.CoreDescriptionId, SetPocoCoreDescriptionId, n =>{}, () =>{}, ResetCoreDescription);
            }
        }

        private void SetPocoCoreDescriptionId(int newValue)
        {
            PocoInstance.CoreDescriptionId = newValue;
        }

        private void ResetCoreDescription(int newValue)
        {
            if (IsDeserializing) { return ; }
            if (CoreDescription != null && CoreDescription.Id != newValue)
            {
                if (CoreDescription.Id > 0 || !newValue.IsNull())
                {
                    CoreDescription = null;
                }
            }
        }
        [DataMember]
        public int FormationNameId
        {
            get
            {
                return GetPropertyValue<int>(PropertyName.FormationNameId, PocoInstance.FormationNameId);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty(PropertyName.FormationNameId, FormationNameId, value, PocoInstance.FormationNameId, SetPocoFormationNameId, n =>{}, () =>{}, ResetFormationName);
            }
        }

        private void SetPocoFormationNameId(int newValue)
        {
            PocoInstance.FormationNameId = newValue;
        }

        private void ResetFormationName(int newValue)
        {
            if (IsDeserializing) { return ; }
            if (FormationName != null && FormationName.Id != newValue)
            {
                if (FormationName.Id > 0 || !newValue.IsNull())
                {
                    FormationName = null;
                }
            }
        }
        [DataMember]
        public double? DepthOffset
        {
            get
            {
                return GetPropertyValue<double?>(PropertyName.DepthOffset, PocoInstance.DepthOffset);
            }
            set
            {
                ValidateNullableDoubleProperty(false, PropertyName.DepthOffset, DepthOffset, value, PocoInstance.DepthOffset, SetPocoDepthOffset, OnDepthOffsetChanging, () =>{});
            }
        }
        
        private void OnDepthOffsetChanging(double? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "DepthOffset"); 
        }
        private void SetPocoDepthOffset(double? newValue)
        {
            PocoInstance.DepthOffset = newValue;
        }
        [DataMember]
        public int? CreateById
        {
            get
            {
                return GetNullableIdValue(PropertyName.CreateById, PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.CreateById, CreateById, value, PocoInstance.CreateById, SetPocoCreateById, n =>{}, () =>{});
            }
        }

        private void SetPocoCreateById(int? newValue)
        {
            PocoInstance.CreateById = newValue;
        }
        [DataMember]
        public DateTime? CreateDate
        {
            get
            {
                return GetPropertyValue<DateTime?>(PropertyName.CreateDate, PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.CreateDate, CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, n =>{}, () =>{});
            }
        }

        private void SetPocoCreateDate(DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }
        [DataMember]
        public int? LastModifyById
        {
            get
            {
                return GetNullableIdValue(PropertyName.LastModifyById, PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, n =>{}, () =>{});
            }
        }

        private void SetPocoLastModifyById(int? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }
        [DataMember]
        public DateTime? LastModifyDate
        {
            get
            {
                return GetPropertyValue<DateTime?>(PropertyName.LastModifyDate, PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.LastModifyDate, LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, n =>{}, () =>{});
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }
        
        [DataMember]
        public CoreDescription CoreDescription
        {
            get
            {
                if (_coreDescription == null && PocoInstance.CoreDescription != null)
                    _coreDescription = PocoInstance.CoreDescription.GetOrCreateEntity<CoreDescription>();
                
                return _coreDescription;
            }
            set
            {
                if (CoreDescription != value || value == null)
                {
                    var previousValue = _coreDescription;
                    _coreDescription = value;
                    PocoInstance.CoreDescription = value == null ? null : value.PocoInstance;
                    FixupCoreDescription(previousValue);
                    OnNavigationPropertyChanged("CoreDescription");
                }
            }
        }

        [DataMember]
        public FormationName FormationName
        {
            get
            {
                if (_formationName == null && PocoInstance.FormationName != null)
                    _formationName = PocoInstance.FormationName.GetOrCreateEntity<FormationName>();
                
                return _formationName;
            }
            set
            {
                if (FormationName != value || value == null)
                {
                    var previousValue = _formationName;
                    _formationName = value;
                    PocoInstance.FormationName = value == null ? null : value.PocoInstanceFormationName;
                    FixupFormationName(previousValue);
                    OnNavigationPropertyChanged("FormationName");
                }
            }
        }

        #endregion
        
        #region Public Methods
        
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
        
        internal static CoreFormation CreateEntityAsDeleted(int id)
        {
            CoreFormation entity = new CoreFormation
            {
                Id = id
            };
            entity.MarkAsDeleted();
            
            return entity;
        }
        #endregion
         
        #region Entity Information for Export

        public override string EntitySetName
        {
            get
            {
                return "CoreFormationSet";
            }
        }
        #endregion
        #region Dirty Entity Extension Methods

        

        #endregion
         
        #region Navigational Entities for Export

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> allNavigationEntities = new List<ICallemexEntity>();
                if (this.CoreDescription.IsNotNull())
                {
                    allNavigationEntities.Add(this.CoreDescription);
                }
                if (this.FormationName.IsNotNull())
                {
                    allNavigationEntities.Add(this.FormationName);
                }
                
                return allNavigationEntities;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, System.Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                var error = string.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new ConstraintException(error));
            }
         
        }

        protected override void ClearNavigationProperties()
        {
        CoreDescription = null;
        FormationName = null;
        }
        #endregion
        #region Fixup Navigation Properties

        private void FixupCoreDescription(CoreDescription previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null)
            {
                previousValue.CoreFormations.Remove(this);
            }
            
            if (CoreDescription != null)
            {
                CoreDescription.CoreFormations.Add(this);
                CoreDescriptionId = CoreDescription.Id;
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CoreDescription")
                     && (ChangeTracker.OriginalValues["CoreDescription"] == CoreDescription))
                {
                    ChangeTracker.OriginalValues.Remove("CoreDescription");
                }
                else 
                {
                    ChangeTracker.RecordOriginalValue("CoreDescription", previousValue);
                }
                
                if (CoreDescription != null && !CoreDescription.ChangeTracker.ChangeTrackingEnabled)
                {
                    CoreDescription.StartTracking();
                }
            }
        }

        private void FixupFormationName(FormationName previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null)
            {
                previousValue.CoreFormations.Remove(this);
            }
            
            if (FormationName != null)
            {
                FormationName.CoreFormations.Add(this);
                FormationNameId = FormationName.Id;
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("FormationName")
                     && (ChangeTracker.OriginalValues["FormationName"] == FormationName))
                {
                    ChangeTracker.OriginalValues.Remove("FormationName");
                }
                else 
                {
                    ChangeTracker.RecordOriginalValue("FormationName", previousValue);
                }
                
                if (FormationName != null && !FormationName.ChangeTracker.ChangeTrackingEnabled)
                {
                    FormationName.StartTracking();
                }
            }
        }
        #endregion
        #region Natural Key methods

        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = 
          new Dictionary<string, bool>
            {
                {PropertyName.CoreDescriptionId, true},
                {PropertyName.FormationNameId, true}
            };

         
        #region Partial Classes Note 
        /// <summary>
        /// Property name are used to find the property is natural key or not
        /// Note  NaturalKeyPropertyNames--> Property name list used to determine the busines key is modified 
        /// </summary>
        #endregion
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string CoreDescriptionId = "CoreDescriptionId";
            public const string FormationNameId = "FormationNameId";
            public const string DepthOffset = "DepthOffset";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
            

            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string> { PropertyName.CoreDescriptionId,PropertyName.FormationNameId});

        }
        
        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }
        
        internal override bool IsNaturalKeyValid() 
        {
            naturalKeyError = "";
            if (!ValidateNaturalKey("CoreFormation.CoreDescriptionId", CoreDescriptionId))
            {
                return false;
            }
            if (!ValidateNaturalKey("CoreFormation.FormationNameId", FormationNameId))
            {
                return false;
            }
            return true;
        }
        
        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new System.InvalidOperationException("It is not valid property Name");
            }
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }
        
        internal override string GetCompositekeysString() 
        {
            StringBuilder sb = new StringBuilder();
            string separator = "";
            sb.Append(separator);
            if (CoreDescriptionId.IsNotNull())
            {
                sb.Append(CoreDescriptionId.ToString(CultureInfo.InvariantCulture));
            }
            separator = ":";
            sb.Append(separator);
            if (FormationNameId.IsNotNull())
            {
                sb.Append(FormationNameId.ToString(CultureInfo.InvariantCulture));
            }
            separator = ":";
            
            return sb.ToString();
        }
       #endregion
        #region Extension Method.
        
        
            
        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get { return new ReadOnlyCollection<string>(new List<string>{ PropertyName.CoreDescriptionId, PropertyName.FormationNameId} ); }
        }
            
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id) 
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }
        
        
            
        #endregion
        internal override string EntityQueryTableName
        {
            get 
            {
                return "T_CoreFormation";
            }
        }
        internal override string EntityQueryOracleTableName
        {
            get 
            {
                return "T_COREFORMATION";
            }
        }
         private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
        { 
            {"FormationNameId", "FormationNameID"},
            {"CoreDescriptionId", "CoreDescID"},
            {"DepthOffset", "DepthOffset"},
            {"Id", "ID"},
            {"CreateById", "CreateByID"},
            {"CreateDate", "CreateDate"},
            {"LastModifyById", "LastModifyByID"},
            {"LastModifyDate", "LastModifyDate"}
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
            return (from e in entities select e as CoreFormation).ToList().AsDataReader();
        }
        
        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if( ChangeTracker.OriginalValues.ContainsKey("CoreDescription"))
            {
                ChangeTracker.OriginalValues.Remove("CoreDescription");
            }
            if( ChangeTracker.OriginalValues.ContainsKey("FormationName"))
            {
                ChangeTracker.OriginalValues.Remove("FormationName");
            }
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }
            List<int> ids = entities.Select(e => e.Id).ToList();
            var pocoEntities = pocoContext.CoreFormationSet.AsNoTracking().WhereIn(e => e.Id, ids);
            // create GARRALIN.Kingdom.POCO.CoreFormation dictionary entry with id.
            Dictionary<int, GARRALIN.Kingdom.POCO.CoreFormation> pocoDictionary = 
               pocoEntities.ToDictionary(e => e.Id);
            List<int> databaseIdList = pocoEntities.Select(e => e.Id).ToList();
            foreach (CoreFormation entityInList in entities)
            {
                if(IdDoesNotExistsInDatabase(databaseIdList,entityInList))
                {
                    continue;
                }
                // Get the pocoEntity from the POCO instace database
                GARRALIN.Kingdom.POCO.CoreFormation pocoEntity = pocoDictionary[entityInList.Id];
                entityInList.StopTracking();
                entityInList.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                entityInList.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);        
                entityInList.RemoveModifiedNavigationPropertyFromModifiedList();
                entityInList.StartTracking();
            }
            
        }
        #region Private Methods

        internal void ValidateEntity()
        {
           OnDepthOffsetChanging(DepthOffset);
        }
        #endregion
        #region IEntityWithAuditUserInfo Members
        
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }
        
        #endregion
        #region Partial method
        
        internal override void CustomInitialization()
        {
            if (PocoInstance.Id <= 0)
            {
                DepthOffset = 0d;
            }
        }
        
        #endregion
    }
    #region Export Using Statements
    #endregion
    #endregion
}
