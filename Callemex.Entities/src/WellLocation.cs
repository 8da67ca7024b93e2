using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using GARRALIN.Kingdom.POCO.Interfaces;
using PocoWellLocation = GARRALIN.Kingdom.POCO.WellLocation;
using Callemex.Data.Objects;
using System.Globalization;


namespace Callemex.Entities
{

    [System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [TableGuid("{70A0003C-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A0003C-1D5F-11D1-8BD2-006008A4FABF}")]
    internal class WellLocation : CallemexEntity, IEntityWithAuditUserInfo
    {
        #region Dictionary
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>() {
        {"IsBottomLocation", "IsBottomLocation"},
         {"WellId", @"WellID"},
         {"BoreholeId", @"BoreholeID"},
         {"Id", @"ID"},
         {"CreateById", @"CreateByID"},
         {"CreateDate", @"CreateDate"},
         {"LastModifyById", @"LastModifyByID"},
         {"LastModifyDate", @"LastModifyDate"}
        };
        #endregion
    
        internal GARRALIN.Kingdom.POCO.WellLocation PocoInstance;
    
        /// <summary>
        /// Gets an instance of the constrained kingdom queryable, this is a queryable that contains all kingdom scope filters like project, project status, etc.  It can be used to create your own queryable on this entity type type.
        /// This method overrides the generated method because the return type needs to be specified as internal in the generic ISelectedKingdomQueryable.
        /// </summary>
        /// <typeparam name="TEntity">This should always be the type of the entity that the method belongs to, in this case WellLocation</typeparam>
        /// <typeparam name="TResult">The return type of the query, the default is the entity type.</typeparam>
        /// <param name="kingdomQueryable">This is the initial IQueryable that should be used, it will contain all constrained kingdom queryable filters.</param>
        /// <param name="originalExpression">This is the type of the entity being queried with the CallemexEntity projection.</param>
        /// <param name="currentAuthorId">This is the author identifier providing the context for where the query is being requested from.  This is used for filtering based on permissions.</param>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity,TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellLocation, GARRALIN.Kingdom.POCO.WellLocation, TResult>(kingdomQueryable as IKingdomQueryable<WellLocation>, originalExpression as Expression<Func<WellLocation,TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Gets an instance of the constrained kingdom queryable, this is a queryable that contains all kingdom scope filters like project, project status, etc.  It can be used to create your own queryable on this entity type type.
        /// </summary>
        /// <typeparam name="TEntity">This should always be the type of the entity that the method belongs to, in this case WellLocation</typeparam>
        /// <param name="currentAuthorId">This is the author identifier providing the context for where the query is being requested from.  This is used for filtering based on permissions.</param>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellLocation, GARRALIN.Kingdom.POCO.WellLocation, TEntity>(kingdomQueryable as IKingdomQueryable<WellLocation>, (Expression<Func<WellLocation,TEntity>>)null, currentAuthorId);
        }
        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.WellLocation();
            this.BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.None);
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="WellLocation" /> class.
        /// </summary>
        public WellLocation()
        : base()
        {
            InitializeNewEntity();
        }
        
        /// <summary>
        /// This initializes an entity from an existing POCO instance.  This should never be called, because entities should only be created with POCO instances in the KingdomContextWrapper.
        /// </summary>
        internal WellLocation(GARRALIN.Kingdom.POCO.WellLocation poco)
        : base()
        {
            PocoInstance = poco;
            this.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.Update);
        }

        /// <summary>
        /// This initializes an entity instance but sets its CRUD options.
        /// </summary>
        public WellLocation(CRUDOption option)
        : base()
        {
            InitializeNewEntity();
            this.EntityCRUDOption = option;
        }

        /// <summary>
        /// This is the POCO object that references the POCO object in the POCO library's context.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return this.PocoInstance;
            }
        }
        
        [DataMember]
        public int? WellId
        {
            get
            {
                return this.GetNullableIdValue("WellId", this.PocoInstance.WellId);
            }
            set
            {
                this.ValidateIntNonReferenceIdProperty("WellId", this.WellId, value, this.PocoInstance.WellId, SetPocoWellId, newValue => { }, () => { });
            }
        }
        
        private void SetPocoWellId(int? newValue)
        {
            this.PocoInstance.WellId = newValue;
        }
        
        [DataMember]
        public int? BoreholeId
        {
            get
            {
                return this.GetNullableIdValue("BoreholeId", this.PocoInstance.BoreholeId);
            }
            set
            {
                this.ValidateIntNonReferenceIdProperty("BoreholeId", this.BoreholeId, value, this.PocoInstance.BoreholeId, SetPocoBoreholeId, newValue => { }, () => { });
            }
        }
        
        private void SetPocoBoreholeId(int? newValue)
        {
            this.PocoInstance.BoreholeId = newValue;
        }
        
        [DataMember]
        public string IsBottomLocation
        {
            get
            {
                return this.GetPropertyValue("IsBottomLocation", this.PocoInstance.IsBottomLocation);
            }
            internal set
            {
                this.ValidateStringProperty("IsBottomLocation", this.IsBottomLocation, value, this.PocoInstance.IsBottomLocation, true, 1, false, SetPocoIsBottomLocation, newValue => { }, () => { });
            }
        }
        
        private void SetPocoIsBottomLocation(string newValue)
        {
            this.PocoInstance.IsBottomLocation = newValue;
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
                this.ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, this.PocoInstance.CreateById, SetPocoCreateById, newValue => { }, () => { });
            }
        }
        
        private void SetPocoCreateById(int? newValue)
        {
            this.PocoInstance.CreateById = newValue;
        }
        
        [DataMember]
        public DateTime? CreateDate
        {
            get
            {
                return this.GetPropertyValue("CreateDate", this.PocoInstance.CreateDate);
            }
            internal set
            {
                this.ValidateDateTimeProperty("CreateDate", this.CreateDate, value, this.PocoInstance.CreateDate, SetPocoCreateDate, newValue => { }, () => { });
            }
        }
        
        private void SetPocoCreateDate(DateTime? newValue)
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
                this.ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, this.PocoInstance.LastModifyById, SetPocoLastModifyById, newValue => { }, () => { });
            }
        }
        
        private void SetPocoLastModifyById(int? newValue)
        {
            this.PocoInstance.LastModifyById = newValue;
        }
        
        [DataMember]
        public DateTime? LastModifyDate
        {
            get
            {
                return this.GetPropertyValue("LastModifyDate", this.PocoInstance.LastModifyDate);
            }
            internal set
            {
                this.ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, this.PocoInstance.LastModifyDate, SetPocoLastModifyDate, newValue => { }, () => { });
            }
        }
        
        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            this.PocoInstance.LastModifyDate = newValue;
        }
        
        /// <summary>
        /// Gets the name of the entity set for the current entity type.
        /// </summary>
        public override string EntitySetName
        {
            get
            {
                return "WellLocationSet";
            }
        }
        
        /// <summary>
        /// Gets a collection of all entities which are associations of this instance.  (One to One, One to Zero-or One, One-to-Many)
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                return new List<ICallemexEntity>();
            }
        }
        
        /// <summary>
        /// Marks the entity instance and its children invalid in the case that its parent is invalid.
        /// </summary>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if(this.IsEntityValid)
            {
                string message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(message));
            }
        }

        /// <summary>
        /// This is used by DataPortals to clear the navigation properties on this type.  Navigations on this type are null, so nothing will happen when called.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
        }

        #region BCP Support

        internal override string EntityQueryTableName
        {
            get { return "T_WellLocation"; }
        }

        internal override string EntityQueryOracleTableName
        {
            get { return "T_WELLLOCATION"; }
        }

        internal override Dictionary<string,string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }

        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as WellLocation).ToList().AsDataReader();
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null) { return; }

            //Extract all entity ids from the entities provided
            List<int> entityIds = entities.Select(e => e.Id).ToList();

            //Construct the poco query object context and use it to get the data from the database.
            var response = pocoContext.WellLocationSet.AsNoTracking()
                                                .WhereIn(e => e.Id, entityIds);

            //With the response from the dataset construct a dictionary of the values by their entity id
            var idValueDictionary = response.ToDictionary(e => e.Id);

            //next get a collection of just the ids from the data returned from the database.
            List<int> loadedIds = response.Select(e => e.Id).ToList();

            //Finally loop through the collection of entities, if they exist in the database collection then update it with what is in the database.
            foreach (WellLocation entity in entities)
            {
                if (!this.IdDoesNotExistsInDatabase(loadedIds, entity))
                {
                    var poco = idValueDictionary[entity.Id];
                    entity.StopTracking();
                    entity.BulkActions |= BulkActionFlags.BulkLoad;
                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();
                    entity.StartTracking();
                }
            }
        }

        #endregion

        internal void ValidateEntity()
        {
        }
        
        /// <summary>
        /// Implementation of IEntityWithAuditUserInfo, this allows for the BulkManager to set the LastModifyById manually, because the value would be reset if using the POCO.
        /// </summary>
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }
        
        /// <summary>
        /// Provides generated property names for the WellLocation for use with change handling.
        /// </summary>
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string WellId = "WellId"; 
            public const string BoreholeId = "BoreholeId"; 
            public const string IsBottomLocation = "IsBottomLocation"; 
            public const string CreateById = "CreateById"; 
            public const string CreateDate = "CreateDate"; 
            public const string LastModifyById = "LastModifyById"; 
            public const string LastModifyDate = "LastModifyDate";
        }
    }
    
}
