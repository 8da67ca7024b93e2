namespace Callemex.Entities
{

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using Callemex;
using Callemex.Data.Objects;
using GARRALIN.Kingdom.POCO;
using System.Globalization;
using GARRALIN.Kingdom.POCO.Interfaces;
using System.Data.Entity.Core.Objects;
using Callemex.Entities.Files;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [TableGuidAttribute("{70A00042-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A00042-1D5F-11D1-8BD2-006008A4FABF}")]
    internal class TZoneAttributeDefinition : CallemexEntity, IEntityWithAuditUserInfo
    {
        internal GARRALIN.Kingdom.POCO.TZoneAttributeDefinition PocoInstance;
        #region Primitive Properties
    
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TZoneAttributeDefinition, GARRALIN.Kingdom.POCO.TZoneAttributeDefinition, TResult>(kingdomQueryable as IKingdomQueryable<TZoneAttributeDefinition>, originalExpression as Expression<Func<TZoneAttributeDefinition, TResult>>,currentAuthorId);
        }
    
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<TZoneAttributeDefinition, TEntity>> expression = null;
    
            return new SelectedKingdomQueryable<TZoneAttributeDefinition, GARRALIN.Kingdom.POCO.TZoneAttributeDefinition, TEntity>(kingdomQueryable as IKingdomQueryable<TZoneAttributeDefinition>, expression,currentAuthorId);
        }

        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.TZoneAttributeDefinition();
            this.BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates New TZoneAttributeDefinition
        /// </summary>
        public TZoneAttributeDefinition()
        {
            this.InitializeNewEntity();
        }

        internal TZoneAttributeDefinition(GARRALIN.Kingdom.POCO.TZoneAttributeDefinition poco)
        {
            this.PocoInstance = poco;
            this.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// Creates New TZoneAttributeDefinition with CRUD option. 
        /// </summary>
        /// <param name="option">CRUD operation after save.</param>
        public TZoneAttributeDefinition(CRUDOption option)
        {
            this.InitializeNewEntity();

            this.EntityCRUDOption = option;
        }
            #endregion
        #region Properties

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return this.PocoInstance; }
        }

        [DataMember]
        public string ParentIId
        {
            get
            {
                return this.GetPropertyValue("ParentIId", this.PocoInstance.ParentIId);
            }
            set
            {
                this.ValidateStringProperty("ParentIId"
                              , this.ParentIId
                              , value
                              , this.PocoInstance.ParentIId
                              , true
                              , 255
                              , false
                              , (newValue) => this.SetPocoParentIId(newValue)
                              , (newValue) => { }
                              , () => { }
                              );
            }
        }
        
        
        
            private void SetPocoParentIId(string newValue)
            {
                this.PocoInstance.ParentIId = newValue;
            }
            
        [DataMember]
        public int ZoneId
        {
            get
            {
                return this.GetPropertyValue("ZoneId", this.PocoInstance.ZoneId);
            }
            set
            {
                this.ValidateIntNonReferenceIdProperty("ZoneId"
                              , this.ZoneId
                              , value
                              , this.PocoInstance.ZoneId
                              , (newValue) => this.SetPocoZoneId(newValue)
                              , (newValue) => { }
                              , () => { }
                              );
            }
        }
        
        
        
            private void SetPocoZoneId(int newValue)
            {
                this.PocoInstance.ZoneId = newValue;
            }
            
        [DataMember]
        public string Name
        {
            get
            {
                return this.GetPropertyValue("Name", this.PocoInstance.Name);
            }
            set
            {
                this.ValidateStringProperty("Name"
                              , this.Name
                              , value
                              , this.PocoInstance.Name
                              , false
                              , 255
                              , false
                              , (newValue) => this.SetPocoName(newValue)
                              , (newValue) => { }
                              , () => { }
                              );
            }
        }
        
        
        
            private void SetPocoName(string newValue)
            {
                this.PocoInstance.Name = newValue;
            }
            
        [DataMember]
        public int? VariantType
        {
            get
            {
                return this.GetPropertyValue("VariantType", this.PocoInstance.VariantType);
            }
            set
            {
                this.ValidateIntNonReferenceIdProperty("VariantType"
                              , this.VariantType
                              , value
                              , this.PocoInstance.VariantType
                              , (newValue) => this.SetPocoVariantType(newValue)
                              , (newValue) => { }
                              , () => { }
                              );
            }
        }
        
        
        
            private void SetPocoVariantType(int? newValue)
            {
                this.PocoInstance.VariantType = newValue;
            }
            
        [DataMember]
        public int? PreDefinedTypeId
        {
            get
            {
                return this.GetNullableIdValue("PreDefinedTypeId", this.PocoInstance.PreDefinedTypeId);
            }
            set
            {
                this.ValidateIntNonReferenceIdProperty("PreDefinedTypeId"
                              , this.PreDefinedTypeId
                              , value
                              , this.PocoInstance.PreDefinedTypeId
                              , (newValue) => this.SetPocoPreDefinedTypeId(newValue)
                              , (newValue) => { }
                              , () => { }
                              );
            }
        }
        
        
        
            private void SetPocoPreDefinedTypeId(int? newValue)
            {
                this.PocoInstance.PreDefinedTypeId = newValue;
            }
            
        [DataMember]
        public string Description
        {
            get
            {
                return this.GetPropertyValue("Description", this.PocoInstance.Description);
            }
            set
            {
                this.ValidateStringProperty("Description"
                              , this.Description
                              , value
                              , this.PocoInstance.Description
                              , true
                              , 255
                              , false
                              , (newValue) => this.SetPocoDescription(newValue)
                              , (newValue) => { }
                              , () => { }
                              );
            }
        }
        
        
        
            private void SetPocoDescription(string newValue)
            {
                this.PocoInstance.Description = newValue;
            }
            
        [DataMember]
        public int? CalculationType
        {
            get
            {
                return this.GetPropertyValue("CalculationType", this.PocoInstance.CalculationType);
            }
            set
            {
                this.ValidateIntNonReferenceIdProperty("CalculationType"
                              , this.CalculationType
                              , value
                              , this.PocoInstance.CalculationType
                              , (newValue) => this.SetPocoCalculationType(newValue)
                              , (newValue) => { }
                              , () => { }
                              );
            }
        }
        
        
        
            private void SetPocoCalculationType(int? newValue)
            {
                this.PocoInstance.CalculationType = newValue;
            }
            
        [DataMember]
        public string Unit
        {
            get
            {
                return this.GetPropertyValue("Unit", this.PocoInstance.Unit);
            }
            set
            {
                this.ValidateStringProperty("Unit"
                              , this.Unit
                              , value
                              , this.PocoInstance.Unit
                              , true
                              , 255
                              , false
                              , (newValue) => this.SetPocoUnit(newValue)
                              , (newValue) => { }
                              , () => { }
                              );
            }
        }
        
        
        
            private void SetPocoUnit(string newValue)
            {
                this.PocoInstance.Unit = newValue;
            }
            
        [DataMember]
        public int? CreateById
        {
            get
            {
                return this.GetNullableIdValue("CreateById", this.PocoInstance.CreateById);
            }
            internal set
            {
                this.ValidateIntNonReferenceIdProperty("CreateById"
                              , this.CreateById
                              , value
                              , this.PocoInstance.CreateById
                              , (newValue) => this.SetPocoCreateById(newValue)
                              , (newValue) => { }
                              , () => { }
                              );
            }
        }
        
        
        
            private void SetPocoCreateById(int? newValue)
            {
                this.PocoInstance.CreateById = newValue;
            }
            
        [DataMember]
        public System.DateTime? CreateDate
        {
            get
            {
                return this.GetPropertyValue("CreateDate", this.PocoInstance.CreateDate);
            }
            internal set
            {
                this.ValidateDateTimeProperty("CreateDate"
                              , this.CreateDate
                              , value
                              , this.PocoInstance.CreateDate
                              , (newValue) => this.SetPocoCreateDate(newValue)
                              , (newValue) => { }
                              , () => { }
                              );
            }
        }
        
        
        
            private void SetPocoCreateDate(System.DateTime? newValue)
            {
                this.PocoInstance.CreateDate = newValue;
            }
            
        [DataMember]
        public int? LastModifyById
        {
            get
            {
                return this.GetNullableIdValue("LastModifyById", this.PocoInstance.LastModifyById);
            }
            internal set
            {
                this.ValidateIntNonReferenceIdProperty("LastModifyById"
                              , this.LastModifyById
                              , value
                              , this.PocoInstance.LastModifyById
                              , (newValue) => this.SetPocoLastModifyById(newValue)
                              , (newValue) => { }
                              , () => { }
                              );
            }
        }
        
        
        
            private void SetPocoLastModifyById(int? newValue)
            {
                this.PocoInstance.LastModifyById = newValue;
            }
            
        [DataMember]
        public System.DateTime? LastModifyDate
        {
            get
            {
                return this.GetPropertyValue("LastModifyDate", this.PocoInstance.LastModifyDate);
            }
            internal set
            {
                this.ValidateDateTimeProperty("LastModifyDate"
                              , this.LastModifyDate
                              , value
                              , this.PocoInstance.LastModifyDate
                              , (newValue) => this.SetPocoLastModifyDate(newValue)
                              , (newValue) => { }
                              , () => { }
                              );
            }
        }
        
        
        
            private void SetPocoLastModifyDate(System.DateTime? newValue)
            {
                this.PocoInstance.LastModifyDate = newValue;
            }
            

        #endregion

        #region NavigationProperties

        #endregion

        #region CallemexTableMetadata Implementation
        public override string EntitySetName
        {
            get { return "TZoneAttributeDefinitionSet"; }
        }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get {
                return new List<ICallemexEntity>();
            }
        }

        #region Validations
        
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (this.IsEntityValid)
            {
                var errMsg = string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(errMsg));
            }
        }
        #endregion

        #region Base Update From Db
        protected override void ClearNavigationProperties()
        {
        }

        internal override string EntityQueryTableName
        {
            get { return "T_ZoneAttribDef2"; }
        }

        internal override string EntityQueryOracleTableName
        {
             get { return "T_ZONEATTRIBDEF2"; }
        }

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }

        /// <summary>
        /// Create DataReader of List of T type of CallemexEntity 
        /// </summary>
        /// <param name="entities">T type of CallemexEntity</param>
        /// <returns>DataReader</returns>
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
           return EntityDataReaderExtensions.AsDataReader<TZoneAttributeDefinition>(entities.Select(e => e as TZoneAttributeDefinition).ToList());
        }

        /// <summary>
        /// Update this list of CallemexEntity using POCO Entity from db
        /// </summary>
        /// <param name="context">Current Context Wrapper</param>
        /// <param name="pocoContext">POCO Context to retrieve POCO Entity from current queryable.</param>
        /// <param name="entities">This list of CallemexEntity</param>
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext,List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }

            var ids = entities.Select(e => e.Id).ToList();
            var pocos = pocoContext.TZoneAttributeDefinitionSet.AsNoTracking().WhereIn(e => e.Id, ids);

            var dbList = pocos.ToDictionary(e => e.Id);
            var dbIds = pocos.Select(e => e.Id).ToList();

            foreach (TZoneAttributeDefinition entity in entities)
            {
                if (!IdDoesNotExistsInDatabase(dbIds, entity))
                {
                    var poco = dbList[entity.Id];

                    entity.StopTracking();
                    entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                    ExtensionMethods.BulkLoadCloneNotModifiedPropertyValuesWithoutId(entity, poco);

                    entity.RemoveModifiedNavigationPropertyFromModifiedList();
                    entity.StartTracking();
                }
            }
        }
        #endregion

        #endregion

        #region Public CRUD & Navigation Methods

        internal void ValidateEntity()
        {
        }

       #endregion

        #region Private Methods
        #endregion
        #region Explicit Interface Implementations
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }
        #endregion
        
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
         {
             {"Description", "FullDescription"},
             {"PreDefinedTypeId", "PreDefinedTypeID"},
             {"ZoneId", "ParentID"},
             {"ParentIId", "ParentIID"}, 
             {"Id", "ID"}, 
             {"Unit", "Unit"}, 
             {"CalculationType", "CalculationType"}, 
             {"VariantType", "VariantType"}, 
             {"Name", "Name"}, 
             {"CreateById", "CreateByID"}, 
             {"CreateDate", "CreateDate"}, 
             {"LastModifyById", "LastModifyByID"}, 
             {"LastModifyDate", "LastModifyDate"}
         };

        #region ICallemexPocoEntity Members

        #endregion

        /// <summary>
        /// The class contain all the property names
        /// </summary>
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string ParentIId = "ParentIId";
            public const string ZoneId = "ZoneId";
            public const string Name = "Name";
            public const string VariantType = "VariantType";
            public const string PreDefinedTypeId = "PreDefinedTypeId";
            public const string Description = "Description";
            public const string CalculationType = "CalculationType";
            public const string Unit = "Unit";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
        }
    }
}
