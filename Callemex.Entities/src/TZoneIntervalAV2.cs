namespace Callemex.Entities
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Data.Entity.Infrastructure;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;
    using Callemex.Data.Objects;
    
    
    /// <summary>
    /// Entity to GARRALIN.Kingdom.POCO.TZoneIntervalAV2 for table 'T_ZONEINTERVALAV2'.
    /// </summary>
    [TableGuidAttribute("{70A00008-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A00008-1D5F-11D1-8BD2-006008A4FABF}")]
    [DataContractAttribute(IsReference=true)]
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    internal class TZoneIntervalAV2 : CallemexEntity, IEntityWithAuditInfo
        , IEntityWithAuditUserInfo 
        , ICallemexEntityWithOwningAuthor
    {
        
        #region Member Variables
        internal GARRALIN.Kingdom.POCO.TZoneIntervalAV2 PocoInstance;
        #endregion

        #region Public Methods
        
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TZoneIntervalAV2, GARRALIN.Kingdom.POCO.TZoneIntervalAV2, TResult>(kingdomQueryable as IKingdomQueryable<TZoneIntervalAV2>, originalExpression as Expression<Func<TZoneIntervalAV2, TResult>>, currentAuthorId);
        }
        
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<TZoneIntervalAV2, TEntity>> originalExpression = null;

            return new SelectedKingdomQueryable<TZoneIntervalAV2, GARRALIN.Kingdom.POCO.TZoneIntervalAV2, TEntity>(kingdomQueryable as IKingdomQueryable<TZoneIntervalAV2>, originalExpression, currentAuthorId);
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TZoneIntervalAV2"/> class.
        /// </summary>
        public TZoneIntervalAV2()
        {
            this.InitializeNewEntity();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TZoneIntervalAV2"/> class.
        /// </summary>
        /// <param name="poco">POCO that is wrapped by this entity.</param>
        internal TZoneIntervalAV2(global::GARRALIN.Kingdom.POCO.TZoneIntervalAV2 poco)
        {
            this.PocoInstance = poco;
            this.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.Update);
        }
		
        /// <summary>
        /// Initializes a new instance of the <see cref="TZoneIntervalAV2"/> class.
        /// </summary>
        /// <param name="option">CRUD operation options.</param>
        public TZoneIntervalAV2(CRUDOption option)
        {
            this.InitializeNewEntity();
            this.EntityCRUDOption = option;
        }

        /// <summary>
        /// Initializes new entity instance and related base objects.
        /// </summary>
        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.TZoneIntervalAV2();
            this.BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.Create);
        }
        #endregion
		
        #region POCO properties
		
        /// <summary>
        /// Gets or sets the Poco by IKingdomPocoEntity type.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return this.PocoInstance;
            }
        }
        #endregion

        #region Entity properties

        #region Primary Key Columns
        /// <summary>
        /// Gets or sets the BREntity's ZoneIntervalId property value.
        /// Info: ZoneIntervalID +1 after last added
        /// </summary>
        [DataMemberAttribute()]
        internal int ZoneIntervalId
        {
            get
            {
                return GetPropertyValue("ZoneIntervalId", this.PocoInstance.ZoneIntervalId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("ZoneIntervalId", originalValue: this.ZoneIntervalId, newValue: value, pocoValue: this.PocoInstance.ZoneIntervalId, setPocoValue: SetPocoZoneIntervalId, onChanging: (newValue) => { }, onChanged: () => { });
            }
            
        }

        private void SetPocoZoneIntervalId(int newValue)
        {
            this.PocoInstance.ZoneIntervalId = newValue;
        }
        #endregion
        #region Non Primary Key Columns
        /// <summary>
        /// Gets or sets the BREntity's OwningAuthorId property value.
        /// Info: None
        /// </summary>
        [DataMemberAttribute()]
        public int OwningAuthorId
        {
            get
            {
                return GetPropertyValue("OwningAuthorId", this.PocoInstance.OwningAuthorId);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("OwningAuthorId", originalValue: this.OwningAuthorId, newValue: value, pocoValue: this.PocoInstance.OwningAuthorId, setPocoValue: SetPocoOwningAuthorId, onChanging: (newValue) => { }, onChanged: () => { });
            }
            
        }

        private void SetPocoOwningAuthorId(int newValue)
        {
            this.PocoInstance.OwningAuthorId = newValue;
        }
        /// <summary>
        /// Gets or sets the BREntity's ZoneId property value.
        /// Info: The ZONE's unique ID (primary key)
        /// </summary>
        [DataMemberAttribute()]
        internal System.Nullable<int> ZoneId
        {
            get
            {
                return GetNullableIdValue("ZoneId", this.PocoInstance.ZoneId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("ZoneId", originalValue: this.ZoneId, newValue: value, pocoValue: this.PocoInstance.ZoneId, setPocoValue: SetPocoZoneId, onChanging: (newValue) => { }, onChanged: () => { });
            }
            
        }

        private void SetPocoZoneId(System.Nullable<int> newValue)
        {
            this.PocoInstance.ZoneId = newValue;
        }
        /// <summary>
        /// Gets or sets the BREntity's ZoneAttribDefId property value.
        /// Info: ZoneAttribDef2ID
        /// </summary>
        [DataMemberAttribute()]
        internal int ZoneAttribDefId
        {
            get
            {
                return GetPropertyValue("ZoneAttribDefId", this.PocoInstance.ZoneAttribDefId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("ZoneAttribDefId", originalValue: this.ZoneAttribDefId, newValue: value, pocoValue: this.PocoInstance.ZoneAttribDefId, setPocoValue: SetPocoZoneAttribDefId, onChanging: (newValue) => { }, onChanged: () => { });
            }
            
        }

        private void SetPocoZoneAttribDefId(int newValue)
        {
            this.PocoInstance.ZoneAttribDefId = newValue;
        }
        /// <summary>
        /// Gets or sets the BREntity's AttrValue property value.
        /// Info: None
        /// </summary>
        [DataMemberAttribute()]
        internal System.Nullable<double> AttrValue
        {
            get
            {
                return GetPropertyValue("AttrValue", this.PocoInstance.AttrValue);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "AttrValue", originalValue: this.AttrValue, newValue: value, pocoValue: this.PocoInstance.AttrValue, setPocoValue: SetPocoAttrValue, onChanging: (newValue) => { }, onChanged: () => { });
            }
            
        }

        private void SetPocoAttrValue(System.Nullable<double> newValue)
        {
            this.PocoInstance.AttrValue = newValue;
        }
        /// <summary>
        /// Gets or sets the BREntity's TextValue property value.
        /// Info: None
        /// Max Length=255
        /// </summary>
        [DataMemberAttribute()]
        internal string TextValue
        {
            get
            {
                return GetPropertyValue("TextValue", this.PocoInstance.TextValue);
            }
            set
            {
                ValidateStringProperty("TextValue", originalValue: this.TextValue, newValue: value, pocoValue: this.PocoInstance.TextValue, allowNullOrWhiteSpace: true, maxLength: 255, isSharedOrAuthoredName: false, setPocoValue: SetPocoTextValue, onChanging: (newValue) => { }, onChanged: () => { });
            }
            
        }

        private void SetPocoTextValue(string newValue)
        {
            this.PocoInstance.TextValue = newValue;
        }
        /// <summary>
        /// Gets or sets the BREntity's DateValue property value.
        /// Info: None
        /// </summary>
        [DataMemberAttribute()]
        internal System.Nullable<System.DateTime> DateValue
        {
            get
            {
                return GetPropertyValue("DateValue", this.PocoInstance.DateValue);
            }
            set
            {
                ValidateDateTimeProperty("DateValue", originalValue: this.DateValue, newValue: value, pocoValue: this.PocoInstance.DateValue, setPocoValue: SetPocoDateValue, onChanging: (newValue) => { }, onChanged: () => { });
            }
            
        }

        private void SetPocoDateValue(System.Nullable<System.DateTime> newValue)
        {
            this.PocoInstance.DateValue = newValue;
        }
        /// <summary>
        /// Gets or sets the BREntity's Comments property value.
        /// Info: None
        /// Max Length=255
        /// </summary>
        [DataMemberAttribute()]
        internal string Comments
        {
            get
            {
                return GetPropertyValue("Comments", this.PocoInstance.Comments);
            }
            set
            {
                ValidateStringProperty("Comments", originalValue: this.Comments, newValue: value, pocoValue: this.PocoInstance.Comments, allowNullOrWhiteSpace: true, maxLength: 255, isSharedOrAuthoredName: false, setPocoValue: SetPocoComments, onChanging: (newValue) => { }, onChanged: () => { });
            }
            
        }

        private void SetPocoComments(string newValue)
        {
            this.PocoInstance.Comments = newValue;
        }
        /// <summary>
        /// Gets or sets the BREntity's QualityCodeMarker property value.
        /// Info: None
        /// </summary>
        [DataMemberAttribute()]
        public string QualityCodeMarker
        {
            get
            {
                return GetPropertyValue("QualityCodeMarker", this.PocoInstance.QualityCodeMarker);
            }
            set
            {
                ValidateStringProperty("QualityCodeMarker", originalValue: this.QualityCodeMarker, newValue: value, pocoValue: this.PocoInstance.QualityCodeMarker, allowNullOrWhiteSpace: true, maxLength: -1, isSharedOrAuthoredName: false, setPocoValue: SetPocoQualityCodeMarker, onChanging: (newValue) => { }, onChanged: () => { });
            }
            
        }

        private void SetPocoQualityCodeMarker(string newValue)
        {
            this.PocoInstance.QualityCodeMarker = newValue;
        }
        /// <summary>
        /// Gets or sets the BREntity's CreateDate property value.
        /// Info: Timestamp shown/exported from Kingdom to local time. No timestamp calculation done within application.
        /// </summary>
        [DataMemberAttribute()]
        public System.Nullable<System.DateTime> CreateDate
        {
            get
            {
                return GetPropertyValue("CreateDate", this.PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty("CreateDate", originalValue: this.CreateDate, newValue: value, pocoValue: this.PocoInstance.CreateDate, setPocoValue: SetPocoCreateDate, onChanging: (newValue) => { }, onChanged: () => { });
            }
            
        }

        private void SetPocoCreateDate(System.Nullable<System.DateTime> newValue)
        {
            this.PocoInstance.CreateDate = newValue;
        }
        /// <summary>
        /// Gets or sets the BREntity's CreateBy property value.
        /// Info: None
        /// </summary>
        [DataMemberAttribute()]
        public string CreateBy
        {
            get
            {
                return GetPropertyValue("CreateBy", this.PocoInstance.CreateBy);
            }
            internal set
            {
                ValidateStringProperty("CreateBy", originalValue: this.CreateBy, newValue: value, pocoValue: this.PocoInstance.CreateBy, allowNullOrWhiteSpace: true, maxLength: -1, isSharedOrAuthoredName: false, setPocoValue: SetPocoCreateBy, onChanging: (newValue) => { }, onChanged: () => { });
            }
            
        }

        private void SetPocoCreateBy(string newValue)
        {
            this.PocoInstance.CreateBy = newValue;
        }
        /// <summary>
        /// Gets or sets the BREntity's LastModifyDate property value.
        /// Info: Timestamp shown/exported from Kingdom to local time. No timestamp calculation done within application.
        /// </summary>
        [DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastModifyDate
        {
            get
            {
                return GetPropertyValue("LastModifyDate", this.PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate", originalValue: this.LastModifyDate, newValue: value, pocoValue: this.PocoInstance.LastModifyDate, setPocoValue: SetPocoLastModifyDate, onChanging: (newValue) => { }, onChanged: () => { });
            }
            
        }

        private void SetPocoLastModifyDate(System.Nullable<System.DateTime> newValue)
        {
            this.PocoInstance.LastModifyDate = newValue;
        }
        /// <summary>
        /// Gets or sets the BREntity's LastModifyBy property value.
        /// Info: None
        /// </summary>
        [DataMemberAttribute()]
        public string LastModifyBy
        {
            get
            {
                return GetPropertyValue("LastModifyBy", this.PocoInstance.LastModifyBy);
            }
            internal set
            {
                ValidateStringProperty("LastModifyBy", originalValue: this.LastModifyBy, newValue: value, pocoValue: this.PocoInstance.LastModifyBy, allowNullOrWhiteSpace: true, maxLength: -1, isSharedOrAuthoredName: false, setPocoValue: SetPocoLastModifyBy, onChanging: (newValue) => { }, onChanged: () => { });
            }
            
        }

        private void SetPocoLastModifyBy(string newValue)
        {
            this.PocoInstance.LastModifyBy = newValue;
        }
        /// <summary>
        /// Gets or sets the BREntity's CreateById property value.
        /// Info: None
        /// </summary>
        [DataMemberAttribute()]
        public System.Nullable<int> CreateById
        {
            get
            {
                return GetNullableIdValue("CreateById", this.PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", originalValue: this.CreateById, newValue: value, pocoValue: this.PocoInstance.CreateById, setPocoValue: SetPocoCreateById, onChanging: (newValue) => { }, onChanged: () => { });
            }
            
        }

        private void SetPocoCreateById(System.Nullable<int> newValue)
        {
            this.PocoInstance.CreateById = newValue;
        }
        /// <summary>
        /// Gets or sets the BREntity's LastModifyById property value.
        /// Info: None
        /// </summary>
        [DataMemberAttribute()]
        public System.Nullable<int> LastModifyById
        {
            get
            {
                return GetNullableIdValue("LastModifyById", this.PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById", originalValue: this.LastModifyById, newValue: value, pocoValue: this.PocoInstance.LastModifyById, setPocoValue: SetPocoLastModifyById, onChanging: (newValue) => { }, onChanged: () => { });
            }
            
        }

        private void SetPocoLastModifyById(System.Nullable<int> newValue)
        {
            this.PocoInstance.LastModifyById = newValue;
        }
        #endregion
        #endregion

        #region Navigation Property Wrappers
        #region Collections
        #endregion
        #region References
        #endregion
        #endregion

        #region Entity's Properties

        /// <summary>
        /// Gets the entity set name.
        /// </summary>
        public override string EntitySetName
        {
            get
            {
                return "TZoneIntervalAV2Set";
            }
        }
        
        /// <summary>
        /// Gets all navigation entities.
        /// </summary>
        /// <returns>All navigation entities.</returns>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var navigationEntities = new List<ICallemexEntity>();
                return navigationEntities;
            }
        }
        #endregion

        #region Validators Methods

        /// <summary>
        /// Mark self and all child exentity as invalid.
        /// </summary>
        /// <param name="patentEntity">The parent entity.</param>
        /// <param name="errorHandler">The error handler.</param>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                string errorMessage = string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.InvalidParent,
                                patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(errorMessage));
            }
            

        }
        #endregion

        #region DB Access

        /// <summary>
        /// Clears the navigation properties.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
        }
	
        /// <summary>
        /// Entitys the name of the query table.
        /// </summary>
        /// <value>The name of the entity query table.</value>
        internal override string EntityQueryTableName
        {
            get
            {
                return "T_ZoneIntervalAV2";
            }
        }

        /// <summary>
        /// Entitys the name of the query oracle table.
        /// </summary>
        /// <value>The name of the entity query oracle table.</value>
        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_ZONEINTERVALAV2";
            }
        }
        
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>()
        {
            { "LastModifyBy", "LastModifyBy" },  { "LastModifyDate", "LastModifyDate" },  { "CreateBy", "CreateBy" },  { "CreateDate", "CreateDate" },  { "QualityCodeMarker", "QualityCodeMarker" },  { "ZoneAttribDefId", "ZoneAttribDef2ID" },  { "ZoneId", "ZoneID" },  { "OwningAuthorId", "OwningAuthorID" },  { "ZoneIntervalId", "ZoneIntervalID" },  { "Id", "ID" },  { "Comments", "Comments" },  { "DateValue", "DateValue" },  { "TextValue", "TextValue" },  { "AttrValue", "AttrValue" },  { "CreateById", "CreateByID" },  { "LastModifyById", "LastModifyByID" }
        };
        
        /// <summary>
        /// Gets the table- to DB attribute name pairs.
        /// key=TableColumnName
        /// value=DBColumnName.
        /// </summary>
        /// <returns>The table- to DB attribute name pairs.</returns>
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }

        /// <summary>
        /// Creates the data reader for bulk insert.
        /// </summary>
        /// <param name="entities">The entities list to insert.</param>
        /// <returns>Data reader instance which wraps the input entities list.</returns>
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as TZoneIntervalAV2).ToList().AsDataReader();
        }
		
        
        /// <summary>
        /// Updates the entities from the underlying database.
        /// </summary>
        /// <param name="context">The Entity Framework object context.</param>
        /// <param name="pocoContext">The POCO context.</param>
        /// <param name="entities">The entities which THIS CALLEMEX-entity needs to ask underlying database to update.</param>
        /// <param name="currentAuthorId">The Id of the author who currently has permission to access this entity.</param>
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {   
            if(entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }       

            List<int> ids = entities.Select(e => e.Id).ToList();
            
            var pocoEntities = ((DbQuery<global::GARRALIN.Kingdom.POCO.TZoneIntervalAV2>) pocoContext.TZoneIntervalAV2Set).AsNoTracking().WhereIn(e => e.Id, ids);
            var pocoEntitiesDict = pocoEntities.ToDictionary(e => e.Id);
            
            var pocoIdList = pocoEntities.Select(e => e.Id).ToList();
            
            foreach (TZoneIntervalAV2 callemexEntity in entities)
            {
                if(IdDoesNotExistsInDatabase(pocoIdList, callemexEntity))
                {   
                    continue;	
                }

                var pocoEntity = pocoEntitiesDict[callemexEntity.Id];
                callemexEntity.StopTracking();
                callemexEntity.BulkActions = callemexEntity.BulkActions | CallemexEntity.BulkActionFlags.BulkLoad;                
                callemexEntity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);
                callemexEntity.RemoveModifiedNavigationPropertyFromModifiedList();
                callemexEntity.StartTracking();
            }
        }

        #endregion
        
        /// <summary>
        /// Validates the entire entity.
        /// </summary>
        internal void ValidateEntity()
        {
            
            
        }

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }

        /// <summary>
        /// Provides definition for properties whose names are used by developers to dynamically acccess property objects
        /// via reflection. The name property accessible by dynamic in-line literra will cause
        /// the system break if the property name was changed. The defined properties below are
        /// used as programmatic parameter to replace the literal.
        /// </summary>
        public static class PropertyName
        {
            #region Primary Keys
            /// <summary>
            /// Name of the Id property.
            /// </summary>
            public const string Id = "Id";
            #endregion

            #region Non Primary Key Columns
            /// <summary>
            /// Name of the ZoneIntervalId property.
            /// </summary>
            public const string ZoneIntervalId = "ZoneIntervalId";
            /// <summary>
            /// Name of the OwningAuthorId property.
            /// </summary>
            public const string OwningAuthorId = "OwningAuthorId";
            /// <summary>
            /// Name of the ZoneId property.
            /// </summary>
            public const string ZoneId = "ZoneId";
            /// <summary>
            /// Name of the ZoneAttribDefId property.
            /// </summary>
            public const string ZoneAttribDefId = "ZoneAttribDefId";
            /// <summary>
            /// Name of the AttrValue property.
            /// </summary>
            public const string AttrValue = "AttrValue";
            /// <summary>
            /// Name of the TextValue property.
            /// </summary>
            public const string TextValue = "TextValue";
            /// <summary>
            /// Name of the DateValue property.
            /// </summary>
            public const string DateValue = "DateValue";
            /// <summary>
            /// Name of the Comments property.
            /// </summary>
            public const string Comments = "Comments";
            /// <summary>
            /// Name of the QualityCodeMarker property.
            /// </summary>
            public const string QualityCodeMarker = "QualityCodeMarker";
            /// <summary>
            /// Name of the CreateDate property.
            /// </summary>
            public const string CreateDate = "CreateDate";
            /// <summary>
            /// Name of the CreateBy property.
            /// </summary>
            public const string CreateBy = "CreateBy";
            /// <summary>
            /// Name of the LastModifyDate property.
            /// </summary>
            public const string LastModifyDate = "LastModifyDate";
            /// <summary>
            /// Name of the LastModifyBy property.
            /// </summary>
            public const string LastModifyBy = "LastModifyBy";
            /// <summary>
            /// Name of the CreateById property.
            /// </summary>
            public const string CreateById = "CreateById";
            /// <summary>
            /// Name of the LastModifyById property.
            /// </summary>
            public const string LastModifyById = "LastModifyById";
            #endregion
        }
    }
}
