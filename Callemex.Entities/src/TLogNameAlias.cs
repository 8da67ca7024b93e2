#pragma warning disable 1591
namespace Callemex.Entities
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Linq;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    
    /// <TypeGuid>{70A00086-1D5F-11D1-8BD2-006008A4FABF}</TypeGuid>
    [ObjectGuid("{70A00086-1D5F-11D1-8BD2-006008A4FABF}")]
    [TableGuid("{70A00086-1D5F-11D1-8BD2-006008A4FABF}")]
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference=true)]
    public class TLogNameAlias : CallemexEntity, IEntityWithAuditUserInfo, ICallemexEntityWithOwningAuthor        
    {
        #region Primitive Properties
    
        internal GARRALIN.Kingdom.POCO.TLogNameAlias PocoInstance;
        
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, Int32 currentAuthorId)
        {
            return new SelectedKingdomQueryable<TLogNameAlias, GARRALIN.Kingdom.POCO.TLogNameAlias, TResult>(kingdomQueryable as IKingdomQueryable<TLogNameAlias>, originalExpression as System.Linq.Expressions.Expression<Func<TLogNameAlias, TResult>>, currentAuthorId);
        }
        
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, Int32 currentAuthorId)
        {
            System.Linq.Expressions.Expression<Func<TLogNameAlias, TEntity>> nullExpression = null;
            return new SelectedKingdomQueryable<TLogNameAlias, GARRALIN.Kingdom.POCO.TLogNameAlias, TEntity>(kingdomQueryable as IKingdomQueryable<TLogNameAlias>, nullExpression, currentAuthorId);
        }
        
        private void InitializeNewEntity()
		{
		    PocoInstance = new GARRALIN.Kingdom.POCO.TLogNameAlias();
		    BaseInitialize(PocoInstance, Callemex.Data.Objects.ObjectState.Added, CRUDOption.Create);
		}
		
        /// <summary>
        /// Create a new TLogNameAlias object.
        /// </summary>
        public TLogNameAlias()
        {
            InitializeNewEntity();
        }
        
        /// <summary>
        /// <exclude />Internal use only.
        /// </summary>
        internal TLogNameAlias(GARRALIN.Kingdom.POCO.TLogNameAlias poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }
        
        /// <summary>
        /// <exclude />Internal use only.
        /// </summary>
        public TLogNameAlias(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }        
        
        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        [DataMember()]
        public Int32 OwningAuthorId
		{
		    get { return GetPropertyValue(PropertyName.OwningAuthorId, PocoInstance.OwningAuthorId); }
		    set
		    {
		        ValidateIntNonReferenceIdProperty(PropertyName.OwningAuthorId, OwningAuthorId, value, PocoInstance.OwningAuthorId, SetPocoOwningAuthorId, newValue => { }, () => {}
                );
		    }
		}
		private void SetPocoOwningAuthorId(int newValue)
		{
		    PocoInstance.OwningAuthorId = newValue;
		}
        [DataMember()]
        public Nullable<Int32> LogNameId
		{
		    get { return GetNullableIdValue(PropertyName.LogNameId, PocoInstance.LogNameId); }
		    set
		    {
		        ValidateIntNonReferenceIdProperty(PropertyName.LogNameId, LogNameId, value, PocoInstance.LogNameId, SetPocoLogNameId, newValue => { }, () => {}
                );
		    }
		}
		private void SetPocoLogNameId(Nullable<Int32> newValue)
		{
		    PocoInstance.LogNameId = newValue;
		}
        [DataMember()]
        public Nullable<Int32> AliasedLogNameId
		{
		    get { return GetNullableIdValue(PropertyName.AliasedLogNameId, PocoInstance.AliasedLogNameId); }
		    set
		    {
		        ValidateIntNonReferenceIdProperty(PropertyName.AliasedLogNameId, AliasedLogNameId, value, PocoInstance.AliasedLogNameId, SetPocoAliasedLogNameId, newValue => { }, () => {}
                );
		    }
		}
		private void SetPocoAliasedLogNameId(Nullable<Int32> newValue)
		{
		    PocoInstance.AliasedLogNameId = newValue;
		}
        [DataMember()]
        public Nullable<Int32> AliasOrder
		{
		    get { return GetPropertyValue(PropertyName.AliasOrder, PocoInstance.AliasOrder); }
		    set
		    {
		        ValidateIntNonReferenceIdProperty(PropertyName.AliasOrder, AliasOrder, value, PocoInstance.AliasOrder, SetPocoAliasOrder, newValue => { }, () => {}
                );
		    }
		}
		private void SetPocoAliasOrder(Nullable<Int32> newValue)
		{
		    PocoInstance.AliasOrder = newValue;
		}
        [DataMember()]
        public Nullable<Int32> Reserve1
		{
		    get { return GetPropertyValue(PropertyName.Reserve1, PocoInstance.Reserve1); }
		    set
		    {
		        ValidateIntNonReferenceIdProperty(PropertyName.Reserve1, Reserve1, value, PocoInstance.Reserve1, SetPocoReserve1, newValue => { }, () => {}
                );
		    }
		}
		private void SetPocoReserve1(Nullable<Int32> newValue)
		{
		    PocoInstance.Reserve1 = newValue;
		}
        [DataMember()]
        public Nullable<Int32> Reserve2
		{
		    get { return GetPropertyValue(PropertyName.Reserve2, PocoInstance.Reserve2); }
		    set
		    {
		        ValidateIntNonReferenceIdProperty(PropertyName.Reserve2, Reserve2, value, PocoInstance.Reserve2, SetPocoReserve2, newValue => { }, () => {}
                );
		    }
		}
		private void SetPocoReserve2(Nullable<Int32> newValue)
		{
		    PocoInstance.Reserve2 = newValue;
		}
        [DataMember()]
        public String Reserve3
		{
		    get { return GetPropertyValue(PropertyName.Reserve3, PocoInstance.Reserve3); }
		    set
		    {
		        ValidateStringProperty(PropertyName.Reserve3, Reserve3, value, PocoInstance.Reserve3, true, 255, false, 
                    SetPocoReserve3, newValue => { }, () => {}
                );
		    }
		}
		private void SetPocoReserve3(String newValue)
		{
		    PocoInstance.Reserve3 = newValue;
		}
        [DataMember()]
        public String Reserve4
		{
		    get { return GetPropertyValue(PropertyName.Reserve4, PocoInstance.Reserve4); }
		    set
		    {
		        ValidateStringProperty(PropertyName.Reserve4, Reserve4, value, PocoInstance.Reserve4, true, 255, false, 
                    SetPocoReserve4, newValue => { }, () => {}
                );
		    }
		}
		private void SetPocoReserve4(String newValue)
		{
		    PocoInstance.Reserve4 = newValue;
		}
        [DataMember()]
        public Nullable<Int32> CreateById
		{
		    get { return GetNullableIdValue(PropertyName.CreateById, PocoInstance.CreateById); }
            internal set
		    {
		        ValidateIntNonReferenceIdProperty(PropertyName.CreateById, CreateById, value, PocoInstance.CreateById, SetPocoCreateById, newValue => { }, () => {}
                );
		    }
		}
		private void SetPocoCreateById(Nullable<Int32> newValue)
		{
		    PocoInstance.CreateById = newValue;
		}
        [DataMember()]
        public Nullable<DateTime> CreateDate
		{
		    get { return GetPropertyValue(PropertyName.CreateDate, PocoInstance.CreateDate); }
            internal set
		    {
		        ValidateDateTimeProperty(PropertyName.CreateDate, CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, newValue => { }, () => {}
                );
		    }
		}
		private void SetPocoCreateDate(Nullable<DateTime> newValue)
		{
		    PocoInstance.CreateDate = newValue;
		}
        [DataMember()]
        public Nullable<Int32> LastModifyById
		{
		    get { return GetNullableIdValue(PropertyName.LastModifyById, PocoInstance.LastModifyById); }
            internal set
		    {
		        ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, newValue => { }, () => {}
                );
		    }
		}
		private void SetPocoLastModifyById(Nullable<Int32> newValue)
		{
		    PocoInstance.LastModifyById = newValue;
		}
        [DataMember()]
        public Nullable<DateTime> LastModifyDate
		{
		    get { return GetPropertyValue(PropertyName.LastModifyDate, PocoInstance.LastModifyDate); }
            internal set
		    {
		        ValidateDateTimeProperty(PropertyName.LastModifyDate, LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, newValue => { }, () => {}
                );
		    }
		}
		private void SetPocoLastModifyDate(Nullable<DateTime> newValue)
		{
		    PocoInstance.LastModifyDate = newValue;
		}

        public override String EntitySetName { get { return "TLogNameAliasSet"; } }
        
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        { 
            get {
                return new List<ICallemexEntity>() { };
            }
        }
		
		internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
		{
		    if (IsEntityValid)
		    {
		        string mesg = String.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
		        errorHandler(this, new ConstraintException(mesg));
		    }
		}

		#endregion

		#region Clear Navigation Properties

        protected override void ClearNavigationProperties()
        {
        }

		#endregion


		#region Bulk Insert Support

        internal override string EntityQueryTableName
        {
            get
            {
                return "T_LogNameAlias";
            }
        }
        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_LOGNAMEALIAS";
            }
        }
                /// <summary>
        /// <exclude />Internal use only.
        /// </summary>
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return (from e in entities select e as TLogNameAlias).ToList().AsDataReader();
        }
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
                return;
            List<Int32> entityIds = (from e in entities select e.Id).ToList();
            IQueryable<GARRALIN.Kingdom.POCO.TLogNameAlias> realDatabaseList = pocoContext.TLogNameAliasSet.AsNoTracking().WhereIn(e => e.Id, entityIds);
            Dictionary<Int32, GARRALIN.Kingdom.POCO.TLogNameAlias> realDatabaseListDic = realDatabaseList.ToDictionary(e => e.Id);
            List<Int32> list = realDatabaseList.Select(e => e.Id).ToList();
            foreach (var entity in entities)
            {
                if (IdDoesNotExistsInDatabase(list, entity))
                    continue;
                GARRALIN.Kingdom.POCO.TLogNameAlias dbEntity = realDatabaseListDic[entity.Id];
                TLogNameAlias e = (TLogNameAlias)entity;
                e.StopTracking();
                e.BulkActions |= BulkActionFlags.BulkLoad;
                e.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dbEntity);
                e.RemoveModifiedNavigationPropertyFromModifiedList();
                e.StartTracking();
            }

        }
        #endregion
        #region Indexing or "ValidateEntity" Support
        internal void ValidateEntity()
        {
            
        }
        #endregion


        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }

        #region Attributes
        
        /// <summary>
        /// <exclude />Internal use only.
        /// </summary>
        public static class PropertyName
        {
            public const String Id = "Id";
            public const String OwningAuthorId = "OwningAuthorId";
            public const String LogNameId = "LogNameId";
            public const String AliasedLogNameId = "AliasedLogNameId";
            public const String AliasOrder = "AliasOrder";
            public const String Reserve1 = "Reserve1";
            public const String Reserve2 = "Reserve2";
            public const String Reserve3 = "Reserve3";
            public const String Reserve4 = "Reserve4";
            public const String CreateById = "CreateById";
            public const String CreateDate = "CreateDate";
            public const String LastModifyById = "LastModifyById";
            public const String LastModifyDate = "LastModifyDate";
        }
        
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
        {
            { "Id", "ID"},
            { "OwningAuthorId", "OwningAuthorID"},
            { "LogNameId", "LogNameID"},
            { "AliasedLogNameId", "AliasedLogNameID"},
            { "AliasOrder", "AliasOrder"},
            { "Reserve1", "Reserve1"},
            { "Reserve2", "Reserve2"},
            { "Reserve3", "Reserve3"},
            { "Reserve4", "Reserve4"},
            { "CreateById", "CreateByID"},
            { "CreateDate", "CreateDate"},
            { "LastModifyById", "LastModifyByID"},
            { "LastModifyDate", "LastModifyDate"}
        };
        #endregion
    }
}
#pragma warning restore 1591
