using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;
using Callemex;
using Callemex.Data.Objects;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
namespace Callemex.Entities
{
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference=true)]
    [TableGuid("{70A00043-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00043-1D5F-11D1-8BD2-006008A4FABF}")]
    internal class AbsObj : CallemexEntity, IEntityWithAuditUserInfo
    {
        internal GARRALIN.Kingdom.POCO.AbsObj PocoInstance;
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable,
        Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<AbsObj, GARRALIN.Kingdom.POCO.AbsObj, TResult>(kingdomQueryable as IKingdomQueryable<AbsObj>,
            originalExpression as Expression<Func<AbsObj, TResult>>, currentAuthorId);
        }
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<AbsObj, TEntity>> originalExpression = default(Expression<Func<AbsObj, TEntity>>);
            return new SelectedKingdomQueryable<AbsObj, GARRALIN.Kingdom.POCO.AbsObj, TEntity>(kingdomQueryable as IKingdomQueryable<AbsObj>, originalExpression, currentAuthorId);
        }
        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.AbsObj();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }
        public AbsObj() : base()
        {
            InitializeNewEntity();
        }
        internal AbsObj(GARRALIN.Kingdom.POCO.AbsObj poco)
        {
            this.PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }
        public AbsObj(CRUDOption option)
        {
            InitializeNewEntity();
            this.EntityCRUDOption = option;
        }
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return this.PocoInstance;
            }
        }
        [DataMember]
        internal string Name
        {
            get
            {
                return GetPropertyValue<string>("Name", this.PocoInstance.Name);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateStringProperty("Name", Name, value, this.PocoInstance.Name, false, 255, false, (newValue) => { this.PocoInstance.Name = newValue; }, (newValue) => { }, () => { });
            }
        }
        [DataMember]
        internal string Type
        {
            get
            {
                return GetPropertyValue<string>("Type", this.PocoInstance.Type);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateStringProperty("Type", Type, value, this.PocoInstance.Type, false, 255, false, (newValue) => { this.PocoInstance.Type = newValue; }, (newValue) => { }, () => { });
            }
        }
        [DataMember]
        internal string SubType
        {
            get
            {
                return GetPropertyValue<string>("SubType", this.PocoInstance.SubType);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateStringProperty("SubType", SubType, value, this.PocoInstance.SubType, true, 255, false, (newValue) => { this.PocoInstance.SubType = newValue; }, (newValue) => { }, () => { });
            }
        }
        [DataMember]
        public int? CreateById
        {
            get
            {
                return GetNullableIdValue("CreateById", this.PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, this.PocoInstance.CreateById, (newValue) => { this.PocoInstance.CreateById = newValue; }, (newValue) => { }, () => { });
            }
        }
        [DataMember]
        public DateTime? CreateDate
        {
            get
            {
                return GetPropertyValue("CreateDate", this.PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty("CreateDate", CreateDate, value, this.PocoInstance.CreateDate, (newValue) => { this.PocoInstance.CreateDate = newValue; }, (newValue) => { }, () => { });
            }
        }
        [DataMember]
        public int? LastModifyById
        {
            get
            {
                return GetNullableIdValue("LastModifyById", this.PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, this.PocoInstance.LastModifyById, (newValue) => { this.PocoInstance.LastModifyById = newValue; }, (newValue) => { }, () => { });
            }
        }
        [DataMember]
        public DateTime? LastModifyDate
        {
            get
            {
                return GetPropertyValue("LastModifyDate", this.PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, this.PocoInstance.LastModifyDate, (newValue) => { this.PocoInstance.LastModifyDate = newValue; }, (newValue) => { }, () => { });
            }
        }
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string Name = "Name";
            public const string Type = "Type";
            public const string SubType = "SubType";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string> { Callemex.Entities.AbsObj.PropertyName.Name, Callemex.Entities.AbsObj.PropertyName.Type, Callemex.Entities.AbsObj.PropertyName.SubType });
        }
        public override string EntitySetName
        {
            get { return "AbsObjSet"; }
        }
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                return new List<ICallemexEntity>();
            }
        }
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                var message = String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler.Invoke(this, new ConstraintException(message));
            }
        }
        protected override void ClearNavigationProperties()
        {
        }
        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => AbsObj.PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }
        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
            if (!ValidateNaturalKey("AbsObj." + AbsObj.PropertyName.Name, Name))
                return false;
            if (!ValidateNaturalKey("AbsObj." + AbsObj.PropertyName.Type, Type))
                return false;
            if (!ValidateNaturalKey("AbsObj." + AbsObj.PropertyName.SubType, SubType))
                return false;
            return true;
        }
        static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string,bool> {
            { AbsObj.PropertyName.Name, true },
            { AbsObj.PropertyName.Type, true },
            { AbsObj.PropertyName.SubType, true }
        };
        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if(!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
                throw new InvalidOperationException("It is not valid property Name");
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }
        internal override string GetCompositekeysString()
        {
        	    StringBuilder strBuilder = new StringBuilder();
        	    string headText="";
        	    strBuilder.Append(headText);
        	    if (Name.IsNotNull())strBuilder.Append(Name.ToString(System.Globalization.CultureInfo.InvariantCulture));
        	    headText = ":";
        	    strBuilder.Append(headText);
        	    if (Type.IsNotNull())strBuilder.Append(Type.ToString(System.Globalization.CultureInfo.InvariantCulture));
        	    headText = ":";
        	    strBuilder.Append(headText);
        	    if (SubType.IsNotNull())strBuilder.Append(SubType.ToString());
        	    headText = ":";
            return strBuilder.ToString();
        }
        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<String>(new List<string> { AbsObj.PropertyName.Name, AbsObj.PropertyName.Type, AbsObj.PropertyName.SubType });
            }
        }
        internal override string EntityQueryTableName
        {
            get
            {
                return "T_AbsObj" ;
            }
        }
        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_ABSOBJ";
            }
        }
        static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<String, String> 
        {
                {AbsObj.PropertyName.Id, "ID"},
                {AbsObj.PropertyName.SubType, "SubType"},
                {AbsObj.PropertyName.Type, "Type"},
                {AbsObj.PropertyName.Name, "Name"},
                {AbsObj.PropertyName.CreateById, "CreateByID"},
                {AbsObj.PropertyName.CreateDate, "CreateDate"},
                {AbsObj.PropertyName.LastModifyById, "LastModifyByID"},
                {AbsObj.PropertyName.LastModifyDate, "LastModifyDate"},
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
            return (from e in entities select e as AbsObj).ToList().AsDataReader();
        }
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null) return;
            var idList = entities.Select(e => e.Id).ToList();
            var dbEntitiesQuery = pocoContext.AbsObjSet.AsNoTracking().WhereIn(e => e.Id, idList);
            var dbEntitieDictionary = dbEntitiesQuery.ToDictionary(e => e.Id);
            var dbIdList = dbEntitiesQuery.Select(e => e.Id).ToList();
            foreach (AbsObj clientEntity in entities)
            {
                if (IdDoesNotExistsInDatabase(dbIdList, clientEntity))
                    continue;
                var dbEntity = dbEntitieDictionary[clientEntity.Id];
                ((IObjectWithChangeTracker)clientEntity).StopTracking();
                clientEntity.BulkActions |= BulkActionFlags.BulkLoad;
                clientEntity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dbEntity);
                clientEntity.RemoveModifiedNavigationPropertyFromModifiedList();
                ((IObjectWithChangeTracker)clientEntity).StartTracking();
            }
        }
        internal void ValidateEntity()
        {
        }
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }
    }
}
