namespace Callemex.Entities
{
    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;

    using Callemex;
    using Callemex.Data.Objects;
    using Callemex.Entities.Properties;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;

    using System.Globalization;
    using System.Text;

    using System.Collections.ObjectModel;

    using System.CodeDom.Compiler;

    using System.ComponentModel.DataAnnotations;

    using System.Data;

    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [TableGuid("{9F8639D7-4AAF-459E-97B5-D29DC50E6919}")]
    [ObjectGuid("{5EFF773E-3C46-4602-A2F1-2FEFE8AFE8E3}")]
    internal class RuleGroup : CallemexEntity, IEntityWithAuditUserInfo
    {
        /// <summary>
        /// To support applying user defined action in 'Where' filter from result
        /// </summary>
        /// <typeparam name="TEntity">data type of the entity</typeparam>
        /// <typeparam name="TResult">data type of the result from user defined function to be applied</typeparam>
        /// <param name="kingdomQueryable">the queryable object with filters</param>
        /// <param name="originalExpression">function which take entity as parameter and return a result</param>
        /// <returns>selection interface</returns>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity,TResult>(IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<RuleGroup, GARRALIN.Kingdom.POCO.RuleGroup, TResult>(kingdomQueryable as IKingdomQueryable<RuleGroup>, originalExpression as System.Linq.Expressions.Expression<Func<RuleGroup, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<RuleGroup, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<RuleGroup, GARRALIN.Kingdom.POCO.RuleGroup, TEntity>(kingdomQueryable as IKingdomQueryable<RuleGroup>, originalExpression, currentAuthorId);
        }


        /// <summary>
        /// poco instance
        /// </summary>
        internal GARRALIN.Kingdom.POCO.RuleGroup PocoInstance;


        /// <summary>
        /// processes for initializing a instance
        /// </summary>
        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.RuleGroup();
            this.BaseInitialize(this.PocoInstance, Callemex.Data.Objects.ObjectState.Added, CRUDOption.Create);
        }


        /// <summary>
        /// constructor
        /// </summary>
        public RuleGroup() : base()
        {
            this.InitializeNewEntity();
        }

        /// <summary>
        /// constructor
        /// </summary>
        internal RuleGroup(GARRALIN.Kingdom.POCO.RuleGroup poco)
            : base()
        {
            this.PocoInstance = poco;
            this.BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// constructor
        /// </summary>
        public RuleGroup(CRUDOption option) : base()
        {
            this.InitializeNewEntity();
            this.EntityCRUDOption = option;
        }

        
        /// <summary>
        /// ICallemexPocoEntity
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return this.PocoInstance; }
        }

        #region Properties
        

        /// <summary>
        /// poco property value.
        ///'AuthoredName' property of the poco instance(RuleGroup)
        /// </summary>
        [DataMember]
        public int AuthoredNameId
        {
            get
            {
                return this.GetPropertyValue<int>("AuthoredNameId", this.PocoInstance.AuthoredNameId);
            }
            set
            {
                this._dbCompositeKeysString = null;
                ValidateIntNonReferenceIdProperty(
                    "AuthoredNameId",
                    this.AuthoredNameId,
                    value,
                    this.PocoInstance.AuthoredNameId,
                    this.SetPocoAuthoredNameId,
                    (int newValue) => { },
                    () => { });
            }
        }
        private void SetPocoAuthoredNameId(int newValue)
        {
            this.PocoInstance.AuthoredNameId = newValue;
        }
        
        
        /// <summary>
        /// poco property value.
        ///'IntervalAttribute' property of the poco instance(RuleGroup)
        /// </summary>
        [DataMember]
        [System.ComponentModel.DisplayName("Interval Attribute ID")]
        public int IntervalAttributeId
        {
            get
            {
                return this.GetPropertyValue<int>("IntervalAttributeId", this.PocoInstance.IntervalAttributeId);
            }
            set
            {
                this._dbCompositeKeysString = null;
                ValidateIntNonReferenceIdProperty(
                    "IntervalAttributeId",
                    this.IntervalAttributeId,
                    value,
                    this.PocoInstance.IntervalAttributeId,
                    this.SetPocoIntervalAttributeId,
                    (int newValue) => { },
                    () => { });
            }
        }
        private void SetPocoIntervalAttributeId(int newValue)
        {
            this.PocoInstance.IntervalAttributeId = newValue;
        }
        
        
        /// <summary>
        /// poco property value.
        ///'CreateBy' property of the poco instance(RuleGroup)
        /// </summary>
        [DataMember]
        public int? CreateById
        {
            get
            {
                return this.GetNullableIdValue("CreateById", this.PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(
                    "CreateById",
                    this.CreateById,
                    value,
                    this.PocoInstance.CreateById,
                    this.SetPocoCreateById,
                    (int? newValue) => { },
                    () => { });
            }
        }
        private void SetPocoCreateById(System.Nullable<int> newValue)
        {
            this.PocoInstance.CreateById = newValue;
        }
        
        
        /// <summary>
        /// poco property value.
        ///'CreateDate' property of the poco instance(RuleGroup)
        /// </summary>
        [DataMember]
        public System.DateTime? CreateDate
        {
            get
            {
                return this.GetPropertyValue<System.DateTime?>("CreateDate", this.PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty(
                    "CreateDate",
                    this.CreateDate,
                    value,
                    this.PocoInstance.CreateDate,
                    this.SetPocoCreateDate,
                    (System.DateTime? newValue) => { },
                    () => { });
            }
        }
        private void SetPocoCreateDate(System.Nullable<System.DateTime> newValue)
        {
            this.PocoInstance.CreateDate = newValue;
        }
        
        
        /// <summary>
        /// poco property value.
        ///'LastModifyBy' property of the poco instance(RuleGroup)
        /// </summary>
        [DataMember]
        public int? LastModifyById
        {
            get
            {
                return this.GetNullableIdValue("LastModifyById", this.PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(
                    "LastModifyById",
                    this.LastModifyById,
                    value,
                    this.PocoInstance.LastModifyById,
                    this.SetPocoLastModifyById,
                    (int? newValue) => { },
                    () => { });
            }
        }
        private void SetPocoLastModifyById(System.Nullable<int> newValue)
        {
            this.PocoInstance.LastModifyById = newValue;
        }
        
        
        /// <summary>
        /// poco property value.
        ///'LastModifyDate' property of the poco instance(RuleGroup)
        /// </summary>
        [DataMember]
        public System.DateTime? LastModifyDate
        {
            get
            {
                return this.GetPropertyValue<System.DateTime?>("LastModifyDate", this.PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty(
                    "LastModifyDate",
                    this.LastModifyDate,
                    value,
                    this.PocoInstance.LastModifyDate,
                    this.SetPocoLastModifyDate,
                    (System.DateTime? newValue) => { },
                    () => { });
            }
        }
        private void SetPocoLastModifyDate(System.Nullable<System.DateTime> newValue)
        {
            this.PocoInstance.LastModifyDate = newValue;
        }
        #endregion

        #region ICallemexEntity
        /// <summary>
        /// EntitySetName.
        /// (defined by template can be modified manually)
        /// </summary>
        public override string EntitySetName
        {
            get { return "RuleGroupSet"; }
        }

        /// <summary>
        /// AllNavigationEntities.
        /// (defined by template. can be modified manually)
        /// </summary>
        public override System.Collections.Generic.IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                return new List<ICallemexEntity>();
            }
        }

        /// <summary>
        /// MarkSelfAndAllChildInvalid.
        /// (defined by template. can be modified manually)
        /// </summary>
        /// <param name="patentEntity"></param>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            //if this entity is already invalid then ignore it.
            if (!this.IsEntityValid)
            {
                return;
            }

            var errorMessage = string.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
            errorHandler.Invoke(this, new System.Data.ConstraintException(errorMessage));
        }

        #endregion

        #region ICallemexEntityPrivateMembers

        /// <summary>
        /// ClearNavigationProperties
        /// (defined by template. can be modified manually)
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            
        }

        /// <summary>
        /// IsNaturalKeyModified
        /// (defined by template. can be modified manually)
        /// </summary>
        /// <returns>result of checking natural key modified or not</returns>
        internal override bool IsNaturalKeyModified()
        {
            return this.ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        /// <summary>
        /// IsNaturalKeyValid
        /// (defined by template. can be modified manually)
        /// </summary>
        /// <returns>result of checking natural key validation</returns>
        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";

            if(!ValidateNaturalKey("RuleGroup.AuthoredNameId", this.AuthoredNameId)) {return false;}
            if(!ValidateNaturalKey("RuleGroup.IntervalAttributeId", this.IntervalAttributeId)) {return false;}
            return true;
        }


        /// <summary>
        /// IsNaturalKeyRequired
        /// (defined by template. can be modified manually)
        /// </summary>
        /// <param name="propertyName">name of property which is natural key</param>
        /// <returns>result of natural key required or not</returns>
        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if(!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        /// <summary>
        /// GetCompositekeysString
        /// (defined by template. can be modified manually)
        /// </summary>
        /// <returns>composite keys which is concatenated with ':'</returns>
        internal override string GetCompositekeysString()
        {
            StringBuilder sb = new StringBuilder();
            string delim = "";

            //Append('AuthoredName','IntervalAttribute')
            sb.Append(delim);
            if (AuthoredNameId.IsNotNull())
            {
                sb.Append(this.AuthoredNameId.ToString(CultureInfo.InvariantCulture));
            }

            delim = ":";
            sb.Append(delim);
            if (IntervalAttributeId.IsNotNull())
            {
                sb.Append(this.IntervalAttributeId.ToString(CultureInfo.InvariantCulture));
            }

            delim = ":";
            return sb.ToString();
        }

        /// <summary>
        /// CompositeKeys
        /// composite natural keys
        /// (defined by template. can be modified manually)
        /// </summary>
        internal override ReadOnlyCollection<string> CompositeKeys 
        {
            get { return new ReadOnlyCollection<string>(new List<string>{"AuthoredNameId", "IntervalAttributeId"}); }
        }

        #endregion

        #region BulkData
        /// <summary>
        /// entity defined Table name
        /// </summary>
        internal override string EntityQueryTableName
        {
            get { return "T_RuleGroup"; }
        }


        /// <summary>
        /// a string represent table name in the oracle database.
        /// </summary>
        internal override string EntityQueryOracleTableName
        {
            get { return "T_RULEGROUP"; }
        }

        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>
                                           {
                                                           { "AuthoredNameId", true },
                                                           { "IntervalAttributeId", true }
                                           };

        /// <summary>
        /// Gets the map of the netedaa property name and database column name in the table
        /// </summary>
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }

        /// <summary>
        /// Hard-coded maping table of netadata property name and database table columns.
        /// </summary>
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>{
                                                          {"Id", "ID" },
                                                          {"AuthoredNameId","AuthoredNameID"},
                                                          {"IntervalAttributeId","IntervalAttributeID"},
                                                          {"CreateById","CreateByID"},
                                                          {"CreateDate","CreateDate"},
                                                          {"LastModifyById","LastModifyByID"},
                                                          {"LastModifyDate","LastModifyDate"}
                                                      };
        /// <summary>
        /// Returns data reader created by entities in the scpecified entities
        /// .This is huge data loading optimazation.
        /// </summary>
        /// <param name="entities">entities which will be used to create data reader</param>
        /// <returns>data reader </returns>
        internal override System.Data.IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as RuleGroup).ToList().AsDataReader();
        }

        /// <summary>
        /// Update entity with specified natural keys. This is for loading the id value after bulk insert operation.
        /// </summary>
        /// <param name="context"><see cref="ObjectContextWrapper"/></param>
        /// <param name="pocoContext">poco context used to query from database</param>
        /// <param name="entities">entities which will be updated</param>
        /// <param name="currentAuthorId">current author id</param>
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }
    
            //need to loading as no-tracking to avoid cache.
            var idList = entities.Select(e => e.Id).ToList();
            var items =  pocoContext.RuleGroupSet.AsNoTracking().WhereIn(e => e.Id, idList);
            var itemsDictionary = items.ToDictionary(e=>e.Id);
            var databaseIdList = items.Select(e => e.Id).ToList();            
            foreach (RuleGroup entity in entities)
            {
                if (IdDoesNotExistsInDatabase(databaseIdList, entity))
                {
                    continue;
                }

                var dbValue = itemsDictionary[entity.Id];
                entity.StopTracking();
                entity.BulkActions |= BulkActionFlags.BulkLoad;
                ExtensionMethods.BulkLoadCloneNotModifiedPropertyValuesWithoutId(entity, dbValue);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
            }
        }

        #endregion
        /// <summary>
        /// ValidateEntity
        /// This is to provide and explicit call for validating entity change
        /// </summary>
        internal void ValidateEntity()
        {
        }

        #region IEntityWithAuditUserInfo members
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }

        #endregion

        public static class PropertyName 
        {
            /// <summary>
            /// Id
            /// </summary>
            public const string Id = "Id";
            /// <summary>
            /// AuthoredNameId
            /// </summary>
            public const string AuthoredNameId = "AuthoredNameId";

            /// <summary>
            /// IntervalAttributeId
            /// </summary>
            public const string IntervalAttributeId = "IntervalAttributeId";
            /// <summary>
            /// CreateById
            /// </summary>
            public const string CreateById = "CreateById";

            /// <summary>
            /// CreateDate
            /// </summary>
            public const string CreateDate = "CreateDate";
            /// <summary>
            /// LastModifyById
            /// </summary>
            public const string LastModifyById = "LastModifyById";

            /// <summary>
            /// LastModifyDate
            /// </summary>
            public const string LastModifyDate = "LastModifyDate";
            /// <summary>
            /// A collection of property names which are natural keys
            /// </summary>
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>
                                                   {
                                                       "AuthoredNameId",
                                                       "IntervalAttributeId"
                                                   });
        }
    }
}
