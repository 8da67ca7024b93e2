namespace Callemex.Entities
{
    using Callemex.Data;
    using Callemex.Data.Objects;
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Text;
    using Callemex.Entities.Properties;
    
    
    /// <summary>
    /// There are no comments for Callemex.Entities.AbsObjHeader in the schema.
    /// </summary>
    [GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContractAttribute(IsReference=true)]
    [TableGuid("{70A00123-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00123-1D5F-11D1-8BD2-006008A4FABF}")]
    internal class AbsObjHeader : CallemexEntity , Callemex.Data.Objects.IEntityWithAuditUserInfo {
        
        internal GARRALIN.Kingdom.POCO.AbsObjHeader PocoInstance;

        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>
        {
            {"ParentIId", true}, 
            {"ParentId", true}, 
            {"AuthorId", true}
        };

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
        {
            {"AuthorId", "AuthorID"},
            {"ZoneId", "ZoneID"},
            {"ParentId", "ParentID"},
            {"ParentIId", "ParentIID"},
            {"Id", "ID"},
            {"CreateById", "CreateByID"},
            {"CreateDate", "CreateDate"},
            {"LastModifyById", "LastModifyByID"},
            {"LastModifyDate", "LastModifyDate"}
        };
        
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<AbsObjHeader, GARRALIN.Kingdom.POCO.AbsObjHeader, TResult>(kingdomQueryable as IKingdomQueryable<AbsObjHeader>, originalExpression as Expression<Func<AbsObjHeader, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<AbsObjHeader, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<AbsObjHeader, GARRALIN.Kingdom.POCO.AbsObjHeader, TEntity>(kingdomQueryable as IKingdomQueryable<AbsObjHeader>, originalExpression, currentAuthorId);
        }
        
        
        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.AbsObjHeader();
            base.BaseInitialize(this.PocoInstance, Callemex.Data.Objects.ObjectState.Added, CRUDOption.None);
        }
        
        /// <summary>
        /// Initialize a new AbsObjHeader object.
        /// </summary>
        public AbsObjHeader()
        {
            this.InitializeNewEntity();
        }
        
        /// <summary>
        /// Initialize a new AbsObjHeader object.
        /// </summary>
        internal AbsObjHeader(GARRALIN.Kingdom.POCO.AbsObjHeader poco)
        {
            this.PocoInstance = poco;
            base.BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// Initialize a new AbsObjHeader object.
        /// </summary>
        public AbsObjHeader(CRUDOption option)
        {
            this.InitializeNewEntity();
            this.EntityCRUDOption = option;
        }
        
        /// <summary>
        /// Get current KingdomPocoEntity instance reference(POCO) for client.
        /// when client stops tracking the entity, client can use this reference to construct(attach) CallemexEntity instance.
        /// </summary>
        internal override global::GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity {
            get {
                return this.PocoInstance;
            }
        }
        [DataMemberAttribute()]
        public string ParentIId
        {
            get {

                return GetPropertyValue(AbsObjHeader.PropertyName.ParentIId, this.PocoInstance.ParentIId);
            }
            set {
                this._dbCompositeKeysString = null;
                ValidateStringProperty(PropertyName.ParentIId, this.ParentIId, value, this.PocoInstance.ParentIId, false, 255, false, _ => { PocoInstance.ParentIId = _;}, _ => { }, ()=> {});

            }
        }
        [DataMemberAttribute()]
        public int ParentId
        {
            get {

                return GetPropertyValue(AbsObjHeader.PropertyName.ParentId, this.PocoInstance.ParentId);
            }
            set {
                this._dbCompositeKeysString = null;
                ValidateIntNonReferenceIdProperty(PropertyName.ParentId, this.ParentId, value, this.PocoInstance.ParentId, _ => { PocoInstance.ParentId = _;}, _ => { }, ()=> {});

            }
        }
        [DataMemberAttribute()]
        public Nullable<int> ZoneId
        {
            get {

                return GetNullableIdValue(AbsObjHeader.PropertyName.ZoneId, this.PocoInstance.ZoneId);
            }
            set {
                ValidateIntNonReferenceIdProperty(PropertyName.ZoneId, this.ZoneId, value, this.PocoInstance.ZoneId, _ => { PocoInstance.ZoneId = _;}, _ => { }, ()=> {});

            }
        }
        [DataMemberAttribute()]
        public int AuthorId
        {
            get {

                return GetPropertyValue(AbsObjHeader.PropertyName.AuthorId, this.PocoInstance.AuthorId);
            }
            set {
                this._dbCompositeKeysString = null;
                ValidateIntNonReferenceIdProperty(PropertyName.AuthorId, this.AuthorId, value, this.PocoInstance.AuthorId, _ => { PocoInstance.AuthorId = _;}, _ => { }, ()=> {});

            }
        }
        [DataMemberAttribute()]
        public Nullable<int> CreateById
        {
            get {

                return GetNullableIdValue(AbsObjHeader.PropertyName.CreateById, this.PocoInstance.CreateById);
            }
            internal set {
                ValidateIntNonReferenceIdProperty(PropertyName.CreateById, this.CreateById, value, this.PocoInstance.CreateById, _ => { PocoInstance.CreateById = _;}, _ => { }, ()=> {});

            }
        }
        [DataMemberAttribute()]
        public Nullable<System.DateTime> CreateDate
        {
            get {

                return GetPropertyValue(AbsObjHeader.PropertyName.CreateDate, this.PocoInstance.CreateDate);
            }
            internal set {
                ValidateDateTimeProperty(PropertyName.CreateDate, this.CreateDate, value, this.PocoInstance.CreateDate, _ => { PocoInstance.CreateDate = _;}, _ => { }, ()=> {});

            }
        }
        [DataMemberAttribute()]
        public Nullable<int> LastModifyById
        {
            get {

                return GetNullableIdValue(AbsObjHeader.PropertyName.LastModifyById, this.PocoInstance.LastModifyById);
            }
            internal set {
                ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, this.LastModifyById, value, this.PocoInstance.LastModifyById, _ => { PocoInstance.LastModifyById = _;}, _ => { }, ()=> {});

            }
        }
        [DataMemberAttribute()]
        public Nullable<System.DateTime> LastModifyDate
        {
            get {

                return GetPropertyValue(AbsObjHeader.PropertyName.LastModifyDate, this.PocoInstance.LastModifyDate);
            }
            internal set {
                ValidateDateTimeProperty(PropertyName.LastModifyDate, this.LastModifyDate, value, this.PocoInstance.LastModifyDate, _ => { PocoInstance.LastModifyDate = _;}, _ => { }, ()=> {});

            }
        }


        public override string EntitySetName
        {
            get
            {
                return "AbsObjHeaderSet";
        }
        }
        
        #region Nested type to support property name discovery

        public static class PropertyName
        {        
            public const string Id = "Id";
            public const string ParentIId = "ParentIId";
            public const string ParentId = "ParentId";
            public const string ZoneId = "ZoneId";
            public const string AuthorId = "AuthorId";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
            
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>(new string[]{
                PropertyName.ParentIId,
                PropertyName.ParentId,
                PropertyName.AuthorId,
            }));
                            }

        #endregion
        
        #region EntityProperties methods

        /// <summary>
        /// Get All navigation EntityReference Sets or EntitySets list.
        /// </summary>
        public override global::System.Collections.Generic.IEnumerable<Callemex.Data.Objects.ICallemexEntity> AllNavigationEntities
        {
            get {
                List<Callemex.Data.Objects.ICallemexEntity> allNavigationEntities = new List<Callemex.Data.Objects.ICallemexEntity>();

                return allNavigationEntities;
            }
        }

        /// <summary>
        /// Called by Parent when the parent being detached. cannot be called when this.IsEntityValid == true;
        /// </summary>
        /// <param name="patentEntity"></param>
        /// <param name="errorHandler"></param>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler) {
            
            if (this.IsEntityValid) {
                var errorMessage = string.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(errorMessage));
            }
        }
        
        #endregion

        #region Clear Navigation Propertys

        /// <summary>
        /// Clear all navigation properties.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
        }

        #endregion
        
        #region IsNaturalKeyRequired methods

        /// <summary>
        /// Determine whether the natural key modified.
        /// </summary>
        internal override bool IsNaturalKeyModified()
        {
            return this.ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        /// <summary>
        /// Determine whether the whole natural key valid.
        /// </summary>
        internal override bool IsNaturalKeyValid()
        {
            this.naturalKeyError = "";
            if (!base.ValidateNaturalKey("AbsObjHeader.ParentIId", this.ParentIId))
                return false;
            if (!base.ValidateNaturalKey("AbsObjHeader.ParentId", this.ParentId))
                return false;
            if (!base.ValidateNaturalKey("AbsObjHeader.AuthorId", this.AuthorId))
                return false;

            return true;
        }
        
        /// <summary>
        /// check whether one particular natural key property is composited by/with children that is considered required for Natural Key.
        /// if the Natural key itself is not required, even it is composited by natural key of its children, it is considered not required.
        /// </summary>
        /// <param name="propertyName">Foreign key Property Name</param>
        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        /// <summary>
        /// Get one string that can represent all of natural keys
        /// </summary>
        internal override string GetCompositekeysString()
        {
            var builder = new StringBuilder();
            var splitChar = "";
            builder.Append(splitChar);
            if (this.ParentIId.IsNotNull())
                builder.Append(this.ParentIId.ToString(CultureInfo.InvariantCulture));
            splitChar = ":";
            builder.Append(splitChar);
            if (this.ParentId.IsNotNull())
                builder.Append(this.ParentId.ToString(CultureInfo.InvariantCulture));
            splitChar = ":";
            builder.Append(splitChar);
            if (this.AuthorId.IsNotNull())
                builder.Append(this.AuthorId.ToString(CultureInfo.InvariantCulture));
            splitChar = ":";
            return builder.ToString();
        }

        /// <summary>
        /// Get natural key property name list
        /// </summary>
        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>(
                	new List<string>
                	{
                    	"ParentIId",
                    	"ParentId",
                    	"AuthorId"
                	});
            }
        }
        #endregion
        
        #region Database Query Information

        /// <summary>
        /// Table Query Name for Entity Framework SQL
        /// </summary>
        internal override string EntityQueryTableName
        {
        	get { return "T_AbsObjHeader"; }
        }

        /// <summary>
        /// Table Query Name for Entity Framework Native SQL in Oracle
        /// </summary>
        internal override string EntityQueryOracleTableName
        {
        	get { return "T_ABSOBJHEADER"; }
        }

        /// <summary>
        /// List of DB Attribute and Table Column pairs
        /// </summary>
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }

        /// <summary>
        /// create one data reader that represents the given entities.
        /// </summary>
        /// <param name="entities">entities that will be in the data reader</param>
        /// <returns>data reader</returns>
        internal override IDataReader CreateDataReader(ReadOnlyCollection<Callemex.Data.Objects.ICallemexEntity> entities)
        {
            return entities.Select(e => e as AbsObjHeader).ToList().AsDataReader();
        }
        #endregion

        #region  UpdateEntitysFromDb

        /// <summary>
        /// update one list of entities' values based on what's in the database
        /// works for BulkLoad
        /// </summary>
        /// <param name="context">context that's used to connect to database</param>
        /// <param name="pocoContext">POCO Context that's used to connect to database</param>
        /// <param name="entities">alist of entities to be updated</param>
        /// <param name="currentAuthorId"></param>
        internal override void UpdateEntitysFromDb(Callemex.Data.Objects.ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
                return;

            var entityIds = entities.Select(e => e.Id).ToList();
            
            var pocoEnties = pocoContext.AbsObjHeaderSet.AsNoTracking().WhereIn(e => e.Id, entityIds);
            var pocoEnitiesDictionary = pocoEnties.ToDictionary(e => e.Id); 

            //Handle non-exists entities
            var dbIdList = pocoEnties.Select(e => e.Id).ToList<int>();
            
            foreach (var entity in entities.Cast<AbsObjHeader>())
            {
                if (IdDoesNotExistsInDatabase(dbIdList, entity))
                    continue;

                var pocoEntity = pocoEnitiesDictionary[entity.Id];
                entity.StopTracking();
                entity.BulkActions = entity.BulkActions | BulkActionFlags.BulkLoad;

                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
            }
        }
        #endregion
        
        internal void ValidateEntity()
        {
            
        }

        void Callemex.Data.Objects.IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }
    }
}
