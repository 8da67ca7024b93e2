using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using GARRALIN.Kingdom.POCO;
using Callemex.Data.Objects;
using System.Linq.Expressions;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using Callemex.Entities.Properties;
using System.Globalization;

namespace Callemex.Entities
{
    [DataContractAttribute(IsReference=true)]
    [TableGuidAttribute("{70A00130-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A00130-1D5F-11D1-8BD2-006008A4FABF}")]
    [GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    public class ProductionEntity : CallemexEntity, IEntityWithAuditUserInfo
    {
        internal GARRALIN.Kingdom.POCO.ProductionEntity PocoInstance;

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ProductionEntity, GARRALIN.Kingdom.POCO.ProductionEntity, TResult>(kingdomQueryable as IKingdomQueryable<ProductionEntity>, originalExpression as Expression<Func<ProductionEntity, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<ProductionEntity, TEntity>> expression = null;
            return new SelectedKingdomQueryable<ProductionEntity, GARRALIN.Kingdom.POCO.ProductionEntity, TEntity>(kingdomQueryable as IKingdomQueryable<ProductionEntity>, expression, currentAuthorId);
        }

        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.ProductionEntity();
            this.BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public ProductionEntity()
        {
            this.InitializeNewEntity();
        }

        internal ProductionEntity(GARRALIN.Kingdom.POCO.ProductionEntity poco)
        {
            this.PocoInstance = poco;
            this.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        public ProductionEntity(CRUDOption option)
        {
            InitializeNewEntity();
            this.EntityCRUDOption = option;
        }

        public static class PropertyName
        {
            public const string Id = "Id";
            public const string Name = "Name";
            public const string NormalizationDate = "NormalizationDate";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
        }

        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
		{
            get { return this.PocoInstance; }
        }

        [DataMember()]
        [DisplayName("A collection of wells to create a forecast")]
        public string Name
        {
            get
            {
                return this.GetPropertyValue<string>("Name", this.PocoInstance.Name);
            }
            set
            {
                this.ValidateStringProperty(
                    "Name",
                    this.Name, 
                    value,
                    this.PocoInstance.Name, 
                    false, 
                    -1,
                    false, 
                    newValue => this.SetPocoName(newValue),
                    newValue => { }, 
                    () => { });
            }
        }
        private void SetPocoName(string newValue)
        {
            this.PocoInstance.Name = newValue;
        }

        [DataMember()]
        [DisplayName("A date when the production is assumed to start for group well")]
        public global::System.Nullable<global::System.DateTime> NormalizationDate
        {
            get
            {
                return this.GetPropertyValue("NormalizationDate", this.PocoInstance.NormalizationDate);
            }
            set
            {
                this.ValidateDateTimeProperty(
                    "NormalizationDate", 
                    this.NormalizationDate, 
                    value,
                    this.PocoInstance.NormalizationDate,
                    newValue => this.SetPocoNormalizationDate(newValue),
                    newValue => { }, 
                    () => { });
            }
        }
        private void SetPocoNormalizationDate(global::System.Nullable<global::System.DateTime> newValue)
        {
            this.PocoInstance.NormalizationDate = newValue;
        }

        [DataMember()]
        public global::System.Nullable<int> CreateById
        {
            get
            {
                return this.GetNullableIdValue("CreateById", this.PocoInstance.CreateById);
            }
            internal set
            {
                this.ValidateIntNonReferenceIdProperty(
                    "CreateById",
                    this.CreateById,
                    value,
                    this.PocoInstance.CreateById,
                    newValue => this.SetPocoCreateById(newValue),
                    newValue => { },
                    () => { });
            }
        }
        private void SetPocoCreateById(global::System.Nullable<int> newValue)
        {
            this.PocoInstance.CreateById = newValue;
        }

        [DataMember()]
        public global::System.Nullable<global::System.DateTime> CreateDate
        {
            get
            {
                return this.GetPropertyValue("CreateDate", this.PocoInstance.CreateDate);
            }
            internal set
            {
                this.ValidateDateTimeProperty(
                    "CreateDate", 
                    this.CreateDate, 
                    value,
                    this.PocoInstance.CreateDate,
                    newValue => this.SetPocoCreateDate(newValue),
                    newValue => { }, 
                    () => { });
            }
        }
        private void SetPocoCreateDate(global::System.Nullable<global::System.DateTime> newValue)
        {
            this.PocoInstance.CreateDate = newValue;
        }

        [DataMember()]
        public global::System.Nullable<int> LastModifyById
        {
            get
            {
                return this.GetNullableIdValue("LastModifyById", this.PocoInstance.LastModifyById);
            }
            internal set
            {
                this.ValidateIntNonReferenceIdProperty(
                    "LastModifyById",
                    this.LastModifyById,
                    value,
                    this.PocoInstance.LastModifyById,
                    newValue => this.SetPocoLastModifyById(newValue),
                    newValue => { },
                    () => { });
            }
        }
        private void SetPocoLastModifyById(global::System.Nullable<int> newValue)
        {
            this.PocoInstance.LastModifyById = newValue;
        }

        [DataMember()]
        public global::System.Nullable<global::System.DateTime> LastModifyDate
        {
            get
            {
                return this.GetPropertyValue("LastModifyDate", this.PocoInstance.LastModifyDate);
            }
            internal set
            {
                this.ValidateDateTimeProperty(
                    "LastModifyDate", 
                    this.LastModifyDate, 
                    value,
                    this.PocoInstance.LastModifyDate,
                    newValue => this.SetPocoLastModifyDate(newValue),
                    newValue => { }, 
                    () => { });
            }
        }
        private void SetPocoLastModifyDate(global::System.Nullable<global::System.DateTime> newValue)
        {
            this.PocoInstance.LastModifyDate = newValue;
        }

        public override string EntitySetName
        {
            get 
            {
                return "ProductionEntitySet";
            }
        }

        public override System.Collections.Generic.IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var entities = new List<ICallemexEntity>();

				return entities;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, System.Action<CallemexEntity, System.Exception> errorHandler)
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

        internal override string EntityQueryTableName
        {
            get
            {
                return "T_ProductionEntity";
            }
        }
        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_PRODUCTIONENTITY";
            }
        }

        private static System.Collections.Generic.Dictionary<string, string> _dBAttributeColumnPairs = new System.Collections.Generic.Dictionary<string, string> {
            { "NormalizationDate", "NormalizationDate" },
            { "Name", "Name" },
            { "Id", "ID" },
            { "CreateById", "CreateByID" },
            { "CreateDate", "CreateDate" },
            { "LastModifyById", "LastModifyByID" },
            { "LastModifyDate", "LastModifyDate" },
        };
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }

        internal override IDataReader CreateDataReader(System.Collections.ObjectModel.ReadOnlyCollection<ICallemexEntity> entities)
        {
            return (from e in entities select e as ProductionEntity).ToList().AsDataReader();
        }

        internal override void UpdateEntitysFromDb(Callemex.Data.Objects.ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
                return;

            var ids = entities.Select(e => e.Id).ToList();
            var pocoEntities = pocoContext.ProductionEntitySet.AsNoTracking().WhereIn(e => e.Id, ids);
            var pocoDictionary = pocoEntities.ToDictionary(e => e.Id);
            var exitingIds = pocoEntities.Select(e => e.Id).ToList();

            foreach (ProductionEntity entity in entities)
            {
                if (!this.IdDoesNotExistsInDatabase(exitingIds, entity))
                {
                    var pocoEntity = pocoDictionary[entity.Id];

                    entity.StopTracking();
                    entity.BulkActions |= BulkActionFlags.BulkLoad;

                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();

                    entity.StartTracking();
                }
            }
        }

        internal void ValidateEntity()
        {
        }

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }
    }
}
