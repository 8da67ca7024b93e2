namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Data;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Globalization;
    using System.Runtime.Serialization;
    using System.IO;
    using Callemex.Data.Objects;
    
    [DataContract(IsReference = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [TableGuid("{70A00129-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00129-1D5F-11D1-8BD2-006008A4FABF}")]
    public class ObjectLink : Callemex.Entities.CallemexEntity, Callemex.Data.Objects.IEntityWithAuditUserInfo
    {
        internal GARRALIN.Kingdom.POCO.ObjectLink PocoInstance;

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ObjectLink, GARRALIN.Kingdom.POCO.ObjectLink, TResult>(kingdomQueryable as IKingdomQueryable<ObjectLink>, originalExpression as Expression<Func<ObjectLink, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<ObjectLink, TEntity>> expression = null;
            return new SelectedKingdomQueryable<ObjectLink, GARRALIN.Kingdom.POCO.ObjectLink, TEntity>(kingdomQueryable as IKingdomQueryable<ObjectLink>, expression, currentAuthorId);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.ObjectLink();
            BaseInitialize(PocoInstance, Callemex.Data.Objects.ObjectState.Added, CRUDOption.Create);
        }

        public ObjectLink()
        {
            InitializeNewEntity();
        }

        internal ObjectLink(GARRALIN.Kingdom.POCO.ObjectLink poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }

        public ObjectLink(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity => PocoInstance;

        #region Primitive Properties
    
        [DataMember]
        public int ? ParentID
        {
            get { return GetPropertyValue("ParentID", PocoInstance.ParentID); }
            set
            {
                ValidateIntNonReferenceIdProperty(Callemex.Entities.ObjectLink.PropertyName.ParentID, ParentID, value, PocoInstance.ParentID, newValue => SetPocoParentID(newValue), (newValue) => { }, () => { });
            }
        }
        private void SetPocoParentID(int ? newValue)
        {
            PocoInstance.ParentID = newValue;
        }
        
        [DataMember]
        public string ParentIID
        {
            get { return GetPropertyValue("ParentIID", PocoInstance.ParentIID); }
            set
            {
                ValidateStringProperty(Callemex.Entities.ObjectLink.PropertyName.ParentIID, ParentIID, value, PocoInstance.ParentIID, true, -1, false, newValue => SetPocoParentIID(newValue), (newValue) => { }, () => { });
            }
        }
        private void SetPocoParentIID(string newValue)
        {
            PocoInstance.ParentIID = newValue;
        }
        
        [DataMember]
        public int ObjectID
        {
            get { return GetPropertyValue("ObjectID", PocoInstance.ObjectID); }
            set
            {
                ValidateIntNonReferenceIdProperty(Callemex.Entities.ObjectLink.PropertyName.ObjectID, ObjectID, value, PocoInstance.ObjectID, newValue => SetPocoObjectID(newValue), (newValue) => { }, () => { });
            }
        }
        private void SetPocoObjectID(int newValue)
        {
            PocoInstance.ObjectID = newValue;
        }
        
        [DataMember]
        public string ObjectIID
        {
            get { return GetPropertyValue("ObjectIID", PocoInstance.ObjectIID); }
            set
            {
                ValidateStringProperty(Callemex.Entities.ObjectLink.PropertyName.ObjectIID, ObjectIID, value, PocoInstance.ObjectIID, false, -1, false, newValue => SetPocoObjectIID(newValue), (newValue) => { }, () => { });
            }
        }
        private void SetPocoObjectIID(string newValue)
        {
            PocoInstance.ObjectIID = newValue;
        }

        /// <summary>
        ///     CreateById: This property is nullable.
        /// </summary>
        [DataMember]
        public int ? CreateById { get { return GetNullableIdValue(Callemex.Entities.ObjectLink.PropertyName.CreateById, PocoInstance.CreateById); } internal set { ValidateIntNonReferenceIdProperty(Callemex.Entities.ObjectLink.PropertyName.CreateById, CreateById, value, PocoInstance.CreateById, newValue => SetPocoCreateById(newValue), (newValue) => { }, () => { }); } }
        private void SetPocoCreateById(int ? newValue)
        {
            PocoInstance.CreateById = newValue;
        }
        
        /// <summary>
        ///     CreateDate: This property is nullable.
        /// </summary>
        [DataMember]
        public DateTime ? CreateDate { get { return GetPropertyValue(Callemex.Entities.ObjectLink.PropertyName.CreateDate, PocoInstance.CreateDate); } internal set { ValidateDateTimeProperty(Callemex.Entities.ObjectLink.PropertyName.CreateDate, CreateDate, value, PocoInstance.CreateDate, newValue => SetPocoCreateDate(newValue), (newValue) => { }, () => { }); } }
        private void SetPocoCreateDate(DateTime ? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }

        /// <summary>
        ///     LastModifyById: This property is nullable.
        /// </summary>
        [DataMember]
        public int ? LastModifyById { get { return GetNullableIdValue(Callemex.Entities.ObjectLink.PropertyName.LastModifyById, PocoInstance.LastModifyById); } internal set { ValidateIntNonReferenceIdProperty(Callemex.Entities.ObjectLink.PropertyName.LastModifyById, LastModifyById, value, PocoInstance.LastModifyById, newValue => SetPocoLastModifyById(newValue), (newValue) => { }, () => { }); } }
        private void SetPocoLastModifyById(int ? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }
        
        /// <summary>
        ///     LastModifyDate: This property is nullable.
        /// </summary>
        [DataMember]
        public DateTime ? LastModifyDate { get { return GetPropertyValue(Callemex.Entities.ObjectLink.PropertyName.LastModifyDate, PocoInstance.LastModifyDate); } internal set { ValidateDateTimeProperty(Callemex.Entities.ObjectLink.PropertyName.LastModifyDate, LastModifyDate, value, PocoInstance.LastModifyDate, newValue => SetPocoLastModifyDate(newValue), (newValue) => { }, () => { }); } }
        private void SetPocoLastModifyDate(DateTime ? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }

        #endregion
        #region Navigation Properties
        #endregion

        public static class PropertyName
        {
            public const string Id = "Id";
            public const string ParentID = "ParentID";
            public const string ParentIID = "ParentIID";
            public const string ObjectID = "ObjectID";
            public const string ObjectIID = "ObjectIID";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
        }

        public override string EntitySetName { get { return "ObjectLinkSet"; } }
    
        public override IEnumerable<ICallemexEntity> AllNavigationEntities => new List<ICallemexEntity>();

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                string errorMessage = string.Format(
                    CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);

                errorHandler(this,
                             new ConstraintException(errorMessage));
            }
        }
        
        protected override void ClearNavigationProperties()
        {
        }

        #region EF Mapping

        internal override string EntityQueryTableName => "T_ObjectLink";
        internal override string EntityQueryOracleTableName => "T_OBJECTLINK";

        internal override Dictionary<string, string> DBAttributeColumnPairs => _dBAttributeColumnPairs;

        internal override IDataReader CreateDataReader(System.Collections.ObjectModel.ReadOnlyCollection<ICallemexEntity> entities) => entities.Select(e => e as ObjectLink).ToList().AsDataReader();

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }

            List<int> ids = entities.Select(e => e.Id).ToList();
            IQueryable<GARRALIN.Kingdom.POCO.ObjectLink> pocoEntities = pocoContext.ObjectLinkSet.AsNoTracking().WhereIn(e => e.Id, ids);
            Dictionary<int, GARRALIN.Kingdom.POCO.ObjectLink> pocoDictionary = pocoEntities.ToDictionary(e => e.Id);
            List<int> databasePocoIds = pocoEntities.Select(e => e.Id).ToList();

            foreach (ObjectLink callemexObjectLink in entities)
            {
                if (!IdDoesNotExistsInDatabase(databasePocoIds, callemexObjectLink))
                {
                    GARRALIN.Kingdom.POCO.ObjectLink refreshingData = pocoDictionary[callemexObjectLink.Id];

                    callemexObjectLink.StopTracking();
                    callemexObjectLink.BulkActions = callemexObjectLink.BulkActions | BulkActionFlags.BulkLoad;
                    callemexObjectLink.BulkLoadCloneNotModifiedPropertyValuesWithoutId(refreshingData);
                    callemexObjectLink.RemoveModifiedNavigationPropertyFromModifiedList();
                    callemexObjectLink.StartTracking();
                }
            }
        }

        #endregion

        internal void ValidateEntity()
        {}

        public ObjectLink(int id)
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.ObjectLink();
            InternalSetId(id);
        }

        #region IObjectWithAuditUserInfo interface  

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }

        #endregion

        #region Custom methods

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>() {
            { "ObjectIID", "ObjectTypeIID" },
            { "ObjectID", "ObjectID" },
            { "ParentIID", "ParentIID" },
            { "ParentID", "ParentID" },
            { "Id", "ID" },
            { "CreateById", "CreateByID" },
            { "CreateDate", "CreateDate" },
            { "LastModifyById", "LastModifyByID" },
            { "LastModifyDate", "LastModifyDate" }
        };

        public static ObjectLink CreateObjectLink(int objectID, string objectIID)
        {
            return new ObjectLink(GARRALIN.Kingdom.POCO.Constants.ProEConstants.DefaultId) {ObjectID = objectID, ObjectIID = objectIID};
        }

        #endregion

    }
}
