using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Spatial;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using Callemex.Entities;

namespace Callemex.Entities
{
    using Callemex;
    using Callemex.Data.Objects;
    using Callemex.Entities.Properties;
    
    [DataContract(IsReference = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [TableGuidAttribute("{70A00124-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A00124-1D5F-11D1-8BD2-006008A4FABF}")]
    internal class AbsObjAVString : CallemexEntity, IEntityWithAuditUserInfo
    {
        internal new GARRALIN.Kingdom.POCO.AbsObjAVString PocoInstance;
    
        #region Factory Method For SelectedKingdoQueryable
        #region Factory Method For SelectedKingdoQueryable
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<AbsObjAVString, GARRALIN.Kingdom.POCO.AbsObjAVString,TResult>(kingdomQueryable as IKingdomQueryable<AbsObjAVString>, originalExpression as Expression<Func<AbsObjAVString, TResult>>, currentAuthorId);
        }
        #endregion
        
        #region Factory Method For SelectedKingdoQueryable
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<AbsObjAVString, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<AbsObjAVString, GARRALIN.Kingdom.POCO.AbsObjAVString, TEntity>(kingdomQueryable as IKingdomQueryable<AbsObjAVString>, originalExpression, currentAuthorId);
        }
        #endregion
        #endregion
        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.AbsObjAVString();
            this.BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.None);
        }
    
        /// <summary>
        /// Default Constructor used to create a new Entity
        /// </summary>
        public AbsObjAVString()
        {
            InitializeNewEntity();
        }
        
        /// <summary>
        /// This constructor is called when foreign key expendable entity needs to be instantiating
        /// dome parameter only with id without details
        /// Api internal use only
        /// </summary>
        /// <param name="poco">Poco instance that wrappered by this entity</param>
        internal AbsObjAVString(GARRALIN.Kingdom.POCO.AbsObjAVString poco)
        {
            this.PocoInstance = poco;
            this.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }
        
        /// <summary>
        /// When CRUD option is provided, then use value passed for CRUD option rather than 
        /// automatically populating the CRUD option based on database property
        /// </summary>
        /// <param name="option">Create, Read, Update or Delete</param>
        public AbsObjAVString(CRUDOption option) : this()
        {
            this.EntityCRUDOption = option;
        }
        
        
        #region Primitive Properties
    
        /// <summary>
        /// OTHER API used only - this property is exposed for api user convenience. It is a equivalent property for PocoInstance property including in all Entity class.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }
    
        /// <summary>
        /// Original Name: AbsObjHeaderID
        /// </summary>
        [DataMember]
        internal int AbsObjHeaderId
        {
            get
            {
                return GetPropertyValue<int>("AbsObjHeaderId", PocoInstance.AbsObjHeaderId);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntNonReferenceIdProperty("AbsObjHeaderId", AbsObjHeaderId, value, PocoInstance.AbsObjHeaderId, SetPocoAbsObjHeaderId, (newValue) => { }, () => { } );                
            }
        }

        private void SetPocoAbsObjHeaderId(int newValue)
        {
            PocoInstance.AbsObjHeaderId = newValue;
        }
    
        /// <summary>
        /// Original Name: AbsObjAttrbID
        /// </summary>
        [DataMember]
        internal int AbsObjAttribId
        {
            get
            {
                return GetPropertyValue<int>("AbsObjAttribId", PocoInstance.AbsObjAttribId);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntNonReferenceIdProperty("AbsObjAttribId", AbsObjAttribId, value, PocoInstance.AbsObjAttribId, SetPocoAbsObjAttribId, (newValue) => { }, () => { } );                
            }
        }

        private void SetPocoAbsObjAttribId(int newValue)
        {
            PocoInstance.AbsObjAttribId = newValue;
        }
    
        /// <summary>
        /// Original Name: AValue
        /// </summary>
        [DataMember]
        internal string AValue
        {
            get
            {
                return GetPropertyValue<string>("AValue", PocoInstance.AValue);
            }
            set
            {
                ValidateStringProperty("AValue", AValue, value, PocoInstance.AValue, false, 255, false, SetPocoAValue, (newValue) => { }, () => { } );                
            }
        }

        private void SetPocoAValue(string newValue)
        {
            PocoInstance.AValue = newValue;
        }
    
        /// <summary>
        /// Original Name: CreateByID
        /// </summary>
        [DataMember]
        public int? CreateById
        {
            get
            {
                return GetNullableIdValue("CreateById", PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, SetPocoCreateById, (newValue) => { }, () => { } );                
            }
        }

        private void SetPocoCreateById(int? newValue)
        {
            PocoInstance.CreateById = newValue;
        }
    
        /// <summary>
        /// Original Name: CreateDate
        /// </summary>
        [DataMember]
        public DateTime? CreateDate
        {
            get
            {
                return GetPropertyValue("CreateDate", PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, (newValue) => { }, () => { } );                
            }
        }

        private void SetPocoCreateDate(DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }
    
        /// <summary>
        /// Original Name: LastModifyByID
        /// </summary>
        [DataMember]
        public int? LastModifyById
        {
            get
            {
                return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, (newValue) => { }, () => { } );                
            }
        }

        private void SetPocoLastModifyById(int? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }
    
        /// <summary>
        /// Original Name: LastModifyDate
        /// </summary>
        [DataMember]
        public DateTime? LastModifyDate
        {
            get
            {
                return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, (newValue) => { }, () => { } );                
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }
    #endregion
    #region Methods
    
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
            {
                return new Collection<CallemexEntity>();
            }
    
            Collection<CallemexEntity> entities = new Collection<CallemexEntity>();
    
            foreach (var id in ids)
            {
                entities.Add(CreateEntityAsDeleted(id));
            }
    
            return entities;
        }
    
        internal static AbsObjAVString CreateEntityAsDeleted(int id)
        {
            var entity = new AbsObjAVString { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }
    
        public override string EntitySetName { get { return "AbsObjAVStringSet";  } }
    
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                return new List<ICallemexEntity>();
            }
        }
    
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (this.IsEntityValid)
            {
                string message = string.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(message));
            }
        }
        
        protected override void ClearNavigationProperties()
        {
        }
    
        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => AbsObjAVString.PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }
    
        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
            if (!ValidateNaturalKey("AbsObjAVString.AbsObjHeaderId", AbsObjHeaderId))
            {
                return false ;
            }
            if (!ValidateNaturalKey("AbsObjAVString.AbsObjAttribId", AbsObjAttribId))
            {
                return false ;
            }
    
            return true;
        }
    
        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = 
            new Dictionary<string, bool>
        {
            { "AbsObjHeaderId", true },
            { "AbsObjAttribId", true },
        };
    
        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException ("It is not valid property Name");
            }
    
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }
    
        internal override string GetCompositekeysString()
        {
            StringBuilder sb = new StringBuilder();
            string separator = "";
    
            sb.Append(separator);
            if (AbsObjHeaderId.IsNotNull())
            {
                sb.Append(AbsObjHeaderId.ToString(CultureInfo.InvariantCulture));
            }
            separator = ":";
    
            sb.Append(separator);
            if (AbsObjAttribId.IsNotNull())
            {
                sb.Append(AbsObjAttribId.ToString(CultureInfo.InvariantCulture));
            }
            separator = ":";
    
    
            return sb.ToString();
        }
    
        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>(new List<string>
                        {
                            AbsObjAVString.PropertyName.AbsObjHeaderId,
                            AbsObjAVString.PropertyName.AbsObjAttribId,
                        });
            }
        }
    
        internal override string EntityQueryTableName
        {
            get { return "T_AbsObjAVString"; }
        }
    
        internal override string EntityQueryOracleTableName
        {
            get { return "T_ABSOBJAVSTRING"; }
        }
    
        private static Dictionary<string, string> _dBAttributeColumnPairs = 
            new Dictionary<string, string>
        {
            { "AbsObjAttribId", "AbsObjAttrbID" },
            { "AbsObjHeaderId", "AbsObjHeaderID" },
            { "Id", "ID" },
            { "AValue", "AValue" },
            { "CreateById", "CreateByID" },
            { "CreateDate", "CreateDate" },
            { "LastModifyById", "LastModifyByID" },
            { "LastModifyDate", "LastModifyDate" },
        };
    
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }
    
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as AbsObjAVString).ToList().AsDataReader();
        }
    
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }
    
            List<int> entityIds = entities.Select(e => e.Id).ToList();
    
            var dbEntities = pocoContext.AbsObjAVStringSet.AsNoTracking().WhereIn(e => e.Id, entityIds);
    
            var dbEntityDictionary = dbEntities.ToDictionary(e => e.Id);
    
            List<int> dbEntityIds = dbEntities.Select(e => e.Id).ToList();
    
            foreach (AbsObjAVString entity in entities)
            {
                if (IdDoesNotExistsInDatabase(dbEntityIds, entity))
                {
                    continue;
                }
    
                var dbEntity = dbEntityDictionary[entity.Id];
    
                entity.StopTracking();
                entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dbEntity);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
            }
        }
        
        internal void ValidateEntity()
        {
        }
    
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
           LastModifyById = id;
        }
    #endregion    

        public static class PropertyName
        {
            public const string Id = "Id";
            public const string AbsObjHeaderId = "AbsObjHeaderId";
            public const string AbsObjAttribId = "AbsObjAttribId";
            public const string AValue = "AValue";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
    
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>
                                {
                                    AbsObjAVString.PropertyName.AbsObjHeaderId,
                                    AbsObjAVString.PropertyName.AbsObjAttribId,
                                });    
        }
    }
}
