namespace Callemex.Entities
{
    #region

    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;
    using POCO = GARRALIN.Kingdom.POCO;

    #endregion

    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010"), DataContract(IsReference = true),
     TableGuidAttribute("{70A00146-1D5F-11D1-8BD2-006008A4FABF}"),
     ObjectGuidAttribute("{70A00146-1D5F-11D1-8BD2-006008A4FABF}")]
    internal class TLogTemplate : CallemexEntity, IEntityWithAuditUserInfo, ICallemexEntityWithOwningAuthor
    {
        #region Internal Properties

        internal POCO.TLogTemplate PocoInstance;

        #endregion

        #region Overrides

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(
            IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TLogTemplate, POCO.TLogTemplate, TResult>(kingdomQueryable as IKingdomQueryable<TLogTemplate>,
                originalExpression as Expression<Func<TLogTemplate, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<TLogTemplate, TEntity>> noSelectExpression = null;

            return new SelectedKingdomQueryable<TLogTemplate, POCO.TLogTemplate, TEntity>(kingdomQueryable as IKingdomQueryable<TLogTemplate>,
                noSelectExpression, currentAuthorId);
        }

        #endregion

        #region Constructors

        private void InitializeNewEntity()
        {
            this.PocoInstance = new POCO.TLogTemplate();

            this.BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public TLogTemplate()
        {
            this.InitializeNewEntity();
        }

        internal TLogTemplate(POCO.TLogTemplate poco)
        {
            this.PocoInstance = poco;

            this.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        public TLogTemplate(CRUDOption option)
        {
            this.InitializeNewEntity();

            this.EntityCRUDOption = option;
        }

        #endregion

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return this.PocoInstance;
            }
        }

        #region Simple Data Properties

        #region AuthoredNameId
        [DataMember]
        public int AuthoredNameId
        {
            get
            {
                return this.GetPropertyValue("AuthoredNameId", this.PocoInstance.AuthoredNameId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("AuthoredNameId", this.AuthoredNameId, value, this.PocoInstance.AuthoredNameId, SetPocoAuthoredNameId);
            }
        }
        
        private void SetPocoAuthoredNameId(int newValue)
        {
            PocoInstance.AuthoredNameId = newValue;
        }
        #endregion

        #region OwningAuthorId
        [DataMember]
        public int OwningAuthorId
        {
            get
            {
                return this.GetPropertyValue("OwningAuthorId", this.PocoInstance.OwningAuthorId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("OwningAuthorId", this.OwningAuthorId, value, this.PocoInstance.OwningAuthorId, SetPocoOwningAuthorId);
            }
        }
        
        private void SetPocoOwningAuthorId(int newValue)
        {
            PocoInstance.OwningAuthorId = newValue;
        }
        #endregion

        #region PackedData
        [DataMember]
        public byte[] PackedData
        {
            get
            {
                return this.GetPropertyValue("PackedData", this.PocoInstance.PackedData);
            }
            set
            {
                ValidateBinaryProperty("PackedData", this.PackedData, value, this.PocoInstance.PackedData, SetPocoPackedData);
            }
        }
        
        private void SetPocoPackedData(byte[] newValue)
        {
            PocoInstance.PackedData = newValue;
        }
        #endregion

        #region TemplateType
        [DataMember]
        public int TemplateType
        {
            get
            {
                return this.GetPropertyValue("TemplateType", this.PocoInstance.TemplateType);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("TemplateType", this.TemplateType, value, this.PocoInstance.TemplateType, SetPocoTemplateType);
            }
        }
        
        private void SetPocoTemplateType(int newValue)
        {
            PocoInstance.TemplateType = newValue;
        }
        #endregion

        #region Read Only Columns

        #region CreateById
        [DataMember]
        public int? CreateById
        {
            get
            {
                return this.GetNullableIdValue("CreateById", this.PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, this.PocoInstance.CreateById, SetPocoCreateById);
            }
        }
        
        private void SetPocoCreateById(int? newValue)
        {
            PocoInstance.CreateById = newValue;
        }
        #endregion

        #region CreateDate
        [DataMember]
        public DateTime? CreateDate
        {
            get
            {
                return this.GetPropertyValue("CreateDate", this.PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty("CreateDate", this.CreateDate, value, this.PocoInstance.CreateDate, SetPocoCreateDate);
            }
        }
        
        private void SetPocoCreateDate(DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }
        #endregion

        #region LastModifyById
        [DataMember]
        public int? LastModifyById
        {
            get
            {
                return this.GetNullableIdValue("LastModifyById", this.PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, this.PocoInstance.LastModifyById, SetPocoLastModifyById);
            }
        }
        
        private void SetPocoLastModifyById(int? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }
        #endregion

        #region LastModifyDate
        [DataMember]
        public DateTime? LastModifyDate
        {
            get
            {
                return this.GetPropertyValue("LastModifyDate", this.PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, this.PocoInstance.LastModifyDate, SetPocoLastModifyDate);
            }
        }
        
        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }
        #endregion

        #endregion

        #endregion

        #region Property Metadata

        public static class PropertyName
        {
            public const string Id = "Id";
            public const string AuthoredNameId = "AuthoredNameId";
            public const string OwningAuthorId = "OwningAuthorId";
            public const string PackedData = "PackedData";
            public const string TemplateType = "TemplateType";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
        }

        #endregion

        #region CallemexEntity Overrides

        public override string EntitySetName { get { return "TLogTemplateSet"; } }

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
                var errorMessage = string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);

                errorHandler(this, new ConstraintException(errorMessage));
            }
        }

        protected override void ClearNavigationProperties()
        {
        }

        internal override string EntityQueryTableName { get { return "T_LogTemplate"; } }

        internal override string EntityQueryOracleTableName { get { return "T_LOGTEMPLATE"; } }

        internal override Dictionary<string, string> DBAttributeColumnPairs { get { return _dBAttributeColumnPairs; } }

        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as TLogTemplate).ToList().AsDataReader();
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
                return;

            var entityIds = entities.Select(e => e.Id).ToList();

            var pocoEntitysFromDatabase = pocoContext.TLogTemplateSet.AsNoTracking().WhereIn(e => e.Id, entityIds);

            var dictionaryForPocoEntitysFromDatabase = pocoEntitysFromDatabase.ToDictionary(e => e.Id);

            var idsOfPocoEntitysFromDatabase = pocoEntitysFromDatabase.Select(e => e.Id).ToList();

            foreach (TLogTemplate serverEntity in entities)
            {
                if (IdDoesNotExistsInDatabase(idsOfPocoEntitysFromDatabase, serverEntity))
                    continue;

                var clientEntity = dictionaryForPocoEntitysFromDatabase[serverEntity.Id];

                serverEntity.StopTracking();

                serverEntity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;

                serverEntity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(clientEntity);

                serverEntity.RemoveModifiedNavigationPropertyFromModifiedList();

                serverEntity.StartTracking();
            }
        }

        internal void ValidateEntity()
        {

        }

        #endregion

        #region IEntityWithAuditUserInfo Members

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }

        #endregion

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string> { { "TemplateType", "TemplateType" }, { "PackedData", "PACKEDDATA" }, { "OwningAuthorId", "OwningAuthorID" }, { "AuthoredNameId", "AuthoredNameID" }, { "Id", "ID" }, { "CreateById", "CreateByID" }, { "CreateDate", "CreateDate" }, { "LastModifyById", "LastModifyByID" }, { "LastModifyDate", "LastModifyDate" } };
    }
}
