using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using Callemex.Data;
using Callemex.Data.Objects;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using System.Collections;
using System.Globalization;
using System.Data;

namespace Callemex.Entities
{
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [TableGuid("{70A0003E-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A0003E-1D5F-11D1-8BD2-006008A4FABF}")]
    internal class TWellOffshore : CallemexEntity, IEntityWithAuditInfo, IEntityWithAuditUserInfo
    {
        #region Static Instance Retriever
    
        // Returns an instance of this EntityType that can be queried.
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TWellOffshore, GARRALIN.Kingdom.POCO.TWellOffshore, TResult>(kingdomQueryable as IKingdomQueryable<TWellOffshore>,
                originalExpression as Expression<Func<TWellOffshore, TResult>>, currentAuthorId) ;
                
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<TWellOffshore, TEntity>> noTransExpression = null;
            return new SelectedKingdomQueryable<TWellOffshore, GARRALIN.Kingdom.POCO.TWellOffshore, TEntity>(kingdomQueryable as IKingdomQueryable<TWellOffshore>,
                noTransExpression, currentAuthorId);
        }
        #endregion
        #region Private/Internal Methods and Related


        internal GARRALIN.Kingdom.POCO.TWellOffshore PocoInstance;

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TWellOffshore();
            base.BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }
        #endregion

        #region Constructors
    	
        // Create a new entity with all optional processing.
        public TWellOffshore() 
        {
            InitializeNewEntity();
        }
        // Constructor allowing initial state and Kingdom POCO instance
        internal TWellOffshore(GARRALIN.Kingdom.POCO.TWellOffshore poco) 
        {
            PocoInstance = poco;
            base.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }
        // Constructor allowing set of the CRUD option
        public TWellOffshore(CRUDOption option) 
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }
        #endregion

        #region Kingdom POCO Accessors
                
        // Provide access to the KingdomPocoEntity instance.
        internal override IKingdomPocoEntity ICallemexPocoEntity
        	{ get { return PocoInstance; } }
        #endregion

         #region Properties (including Scalar and Related Entities Properties)

        // WellLocationId Property
        [DataMember]
        public int? WellLocationId
        {
            get { return base.GetNullableIdValue("WellLocationId", PocoInstance.WellLocationId); }
            set { ValidateIntNonReferenceIdProperty("WellLocationId", WellLocationId, value, PocoInstance.WellLocationId, newValue => PocoInstance.WellLocationId = newValue,
                                             newValue => { },
                                             () => { }); }
        }

        // OCSNumber Property
        [DataMember]
        public string OCSNumber
        {
            get { return base.GetPropertyValue("OCSNumber", PocoInstance.OCSNumber); }
            set { ValidateStringProperty("OCSNumber", OCSNumber, value, PocoInstance.OCSNumber, true, 255, false, newValue => PocoInstance.OCSNumber = newValue,
                                             newValue => { },
                                             () => { }); }
        }

        // BlockNumber Property
        [DataMember]
        public string BlockNumber
        {
            get { return base.GetPropertyValue("BlockNumber", PocoInstance.BlockNumber); }
            set { ValidateStringProperty("BlockNumber", BlockNumber, value, PocoInstance.BlockNumber, true, 255, false, newValue => PocoInstance.BlockNumber = newValue,
                                             newValue => { },
                                             () => { }); }
        }

        // AreaName Property
        [DataMember]
        public string AreaName
        {
            get { return base.GetPropertyValue("AreaName", PocoInstance.AreaName); }
            set { ValidateStringProperty("AreaName", AreaName, value, PocoInstance.AreaName, true, 255, false, newValue => PocoInstance.AreaName = newValue,
                                             newValue => { },
                                             () => { }); }
        }

        // UTMQuadrant Property
        [DataMember]
        public string UTMQuadrant
        {
            get { return base.GetPropertyValue("UTMQuadrant", PocoInstance.UTMQuadrant); }
            set { ValidateStringProperty("UTMQuadrant", UTMQuadrant, value, PocoInstance.UTMQuadrant, true, 255, false, newValue => PocoInstance.UTMQuadrant = newValue,
                                             newValue => { },
                                             () => { }); }
        }

        // CreateDate Property
        [DataMember]
        public DateTime? CreateDate
        {
            get { return base.GetPropertyValue("CreateDate", PocoInstance.CreateDate); }
            set { ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, newValue => PocoInstance.CreateDate = newValue,
                                          newValue => { },
                                          () => { }); }
        }

        // CreateBy Property
        [DataMember]
        public string CreateBy
        {
            get { return base.GetPropertyValue("CreateBy", PocoInstance.CreateBy); }
            set { ValidateStringProperty("CreateBy", CreateBy, value, PocoInstance.CreateBy, true, 255, false, newValue => PocoInstance.CreateBy = newValue,
                                             newValue => { },
                                             () => { }); }
        }

        // LastModifyDate Property
        [DataMember]
        public DateTime? LastModifyDate
        {
            get { return base.GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); }
            set { ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, newValue => PocoInstance.LastModifyDate = newValue,
                                          newValue => { },
                                          () => { }); }
        }

        // LastModifyBy Property
        [DataMember]
        public string LastModifyBy
        {
            get { return base.GetPropertyValue("LastModifyBy", PocoInstance.LastModifyBy); }
            set { ValidateStringProperty("LastModifyBy", LastModifyBy, value, PocoInstance.LastModifyBy, true, 255, false, newValue => PocoInstance.LastModifyBy = newValue,
                                             newValue => { },
                                             () => { }); }
        }

        // CreateById Property
        [DataMember]
        public int? CreateById
        {
            get { return base.GetNullableIdValue("CreateById", PocoInstance.CreateById); }
            internal set { ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, newValue => PocoInstance.CreateById = newValue,
                                             newValue => { },
                                             () => { }); }
        }

        // LastModifyById Property
        [DataMember]
        public int? LastModifyById
        {
            get { return base.GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); }
            internal set { ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, newValue => PocoInstance.LastModifyById = newValue,
                                             newValue => { },
                                             () => { }); }
        }



        public static class PropertyName
        {
            public const string Id = "Id";
            public const string WellLocationId = "WellLocationId";
            public const string OCSNumber = "OCSNumber";
            public const string BlockNumber = "BlockNumber";
            public const string AreaName = "AreaName";
            public const string UTMQuadrant = "UTMQuadrant";
            public const string CreateDate = "CreateDate";
            public const string CreateBy = "CreateBy";
            public const string LastModifyDate = "LastModifyDate";
            public const string LastModifyBy = "LastModifyBy";
            public const string CreateById = "CreateById";
            public const string LastModifyById = "LastModifyById";
        }
        #endregion
        #region Methods
        #region Public Methods and Related

        public override string EntitySetName
        {
            get
            {
                return "TWellOffshoreSet";
            }
        }

        // Return a list of all navigation non-null and non-zero property values.
        // Used primarily to support CUD dependent entity processing and validation.
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                return new List<ICallemexEntity> { };
            }
        }

        // Marks this entity and all dependent entities as invalid
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                string message = String.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new System.Data.ConstraintException(message));
            }
        }
        #endregion
        #region Core Validation
        // Clear All Reference Properties
        protected override void ClearNavigationProperties()
    	{
    	}
        #endregion
        #region CUD Methods
        #region Internal Load Methods and Related
        
        // Used when bulk loading from a SQL Data Reader
        internal override string EntityQueryTableName
    	{
    		get { return "T_WellOffshore"; }
    	}
        
        // Used when bulk loading from a SQL Data Reader
        internal override string EntityQueryOracleTableName
    	{
    		get { return "T_WELLOFFSHORE"; }
    	}

        // Used when bulk loading from a SQL Data Reader
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
    	}

        // Returns the given CallemexEntity as a data reader.
        // Used when bulk loading from a SQL Data Reader
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return (from e in entities select e as TWellOffshore).ToList().AsDataReader();
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, 
                                                                    int currentAuthorId)
        {
            if ((entities == null || 0 == entities.Count()) || 
                    pocoContext == null)
            {
                return;
            }

            List<Int32> idsToDbRead = entities.Select(e => e.Id).ToList();
            var dbEntities = pocoContext.TWellOffshoreSet.AsNoTracking().WhereIn(e => e.Id, idsToDbRead);
            Dictionary<Int32, GARRALIN.Kingdom.POCO.TWellOffshore> dictItems = dbEntities.ToDictionary(e => e.Id);

            List<Int32> existingIds = (from dbEntity in dbEntities
                                      select dbEntity.Id).ToList();

            foreach(TWellOffshore entity in entities)
            {
                if(!IdDoesNotExistsInDatabase(existingIds, entity))
                {
                    var inMemoryEntity = dictItems[entity.Id];

                    entity.StopTracking();
                    entity.BulkActions |= BulkActionFlags.BulkLoad;
                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(inMemoryEntity);// Only clone non-modified properties
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();
                    entity.StartTracking();
                }
            }
        }

        // Column to Attribute Name Map
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string> 
	    			{ 
        				 { "LastModifyBy", "LastModifyBy" },
        				 { "LastModifyDate", "LastModifyDate" },
        				 { "CreateBy", "CreateBy" },
        				 { "CreateDate", "CreateDate" },
        				 { "UTMQuadrant", "UtmQdnt" },
        				 { "BlockNumber", "BlockNum" },
        				 { "OCSNumber", "OcsNum" },
        				 { "WellLocationId", "WellLocationID" },
        				 { "Id", "ID" },
                         { "AreaName", "AreaName" },
                         { "CreateById", "CreateByID" },
                         { "LastModifyById", "LastModifyByID" }
    			};
        #endregion
        #endregion
        internal void ValidateEntity()
        {

        }

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }

        #endregion
    }
}
