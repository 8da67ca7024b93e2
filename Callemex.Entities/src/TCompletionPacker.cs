namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.Serialization;
    using Callemex.Entities.Files;
    using System.Linq.Expressions;
    using GARRALIN.Kingdom;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Globalization;
    using Callemex.Data.Objects;
    using System.Data.Entity;

    /// <summary>
    /// There are no comments for Kingdom.TableName in the schema.
    /// </summary>
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    // IsDataContract required so that subtypes also have contract.  However, no attributes are required in subtypes.
    [DataContract(IsReference = true)]
    [TableGuid("{70A00506-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00506-1D5F-11D1-8BD2-006008A4FABF}")]
    internal class TCompletionPacker : CallemexEntity, IEntityWithAuditUserInfo
    {
        /// <summary>
        /// The underlying POCO instance.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.TCompletionPacker PocoInstance;

        /// <summary>
        /// Class used to construct property paths.
        /// </summary>
        public static class PropertyName
        {
            /// <summary>
            /// The name of the Id property.
            /// </summary>
            public const string Id = "Id"; 
            /// <summary>
            /// The name of the BoreholeId property.
            /// </summary>
            public const string BoreholeId = "BoreholeId"; 
            /// <summary>
            /// The name of the EventDateBegin property.
            /// </summary>
            public const string EventDateBegin = "EventDateBegin"; 
            /// <summary>
            /// The name of the EventDateEnd property.
            /// </summary>
            public const string EventDateEnd = "EventDateEnd"; 
            /// <summary>
            /// The name of the Summary property.
            /// </summary>
            public const string Summary = "Summary"; 
            /// <summary>
            /// The name of the LoadFormat property.
            /// </summary>
            public const string LoadFormat = "LoadFormat"; 
            /// <summary>
            /// The name of the StartDepth property.
            /// </summary>
            public const string StartDepth = "StartDepth"; 
            /// <summary>
            /// The name of the EndDepth property.
            /// </summary>
            public const string EndDepth = "EndDepth"; 
            /// <summary>
            /// The name of the PackerId property.
            /// </summary>
            public const string PackerId = "PackerId"; 
            /// <summary>
            /// The name of the CompanyId property.
            /// </summary>
            public const string CompanyId = "CompanyId"; 
            /// <summary>
            /// The name of the PackerSize property.
            /// </summary>
            public const string PackerSize = "PackerSize"; 
            /// <summary>
            /// The name of the PackerSealLength property.
            /// </summary>
            public const string PackerSealLength = "PackerSealLength"; 
            /// <summary>
            /// The name of the TextBody property.
            /// </summary>
            public const string TextBody = "TextBody"; 
            /// <summary>
            /// The name of the CreateById property.
            /// </summary>
            public const string CreateById = "CreateById"; 
            /// <summary>
            /// The name of the CreateDate property.
            /// </summary>
            public const string CreateDate = "CreateDate"; 
            /// <summary>
            /// The name of the LastModifyById property.
            /// </summary>
            public const string LastModifyById = "LastModifyById"; 
            /// <summary>
            /// The name of the LastModifyDate property.
            /// </summary>
            public const string LastModifyDate = "LastModifyDate"; 
        }

        /// <summary>
        /// Gets an instance of this entity that will later be used to query KingdomData.
        /// </summary>
        /// <typeparam name="TEntity">Type of entity to be returned.</typeparam>
        /// <typeparam name="TResult">Type of data used in the backing query.</typeparam>
        /// <param name="kingdomQueryable">Backing query.</param>
        /// <param name="originalExpression">Original expression used to create backing query.</param>
        /// <param name="currentAuthorId">Id of current Author.</param>
        /// <returns>SelectedKingdomQuery instance.</returns>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TCompletionPacker, GARRALIN.Kingdom.POCO.TCompletionPacker, TResult>(kingdomQueryable as IKingdomQueryable<TCompletionPacker>, originalExpression as Expression<Func<TCompletionPacker, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// get instance of SelectedQueryable
        /// </summary>
        /// <typeparam name="TEntity">The entity type</typeparam>
        /// <param name="kingdomQueryable">IKingdomQueryable instance</param>
        /// <param name="currentAuthorId">The current author id.</param>
        /// <returns>An instance of ISelectedKingdomQueryable for nested query</returns>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<TCompletionPacker, TEntity>> ex = null;
            return new SelectedKingdomQueryable<TCompletionPacker, GARRALIN.Kingdom.POCO.TCompletionPacker, TEntity>(kingdomQueryable as IKingdomQueryable<TCompletionPacker>, ex, currentAuthorId);
        }

        /// <summary>
        /// initialize a new one.
        /// </summary>
        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.TCompletionPacker();
            this.BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TCompletionPacker"/> class.
        /// </summary>
        public TCompletionPacker()
        {
            this.InitializeNewEntity();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TCompletionPacker"/> class.
        /// </summary>
        /// <param name="poco">poco instance</param>
        internal TCompletionPacker(GARRALIN.Kingdom.POCO.TCompletionPacker poco)
        {
            this.PocoInstance = poco;
            this.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TCompletionPacker"/> class.
        /// </summary>
        /// <param name="option">The CRUD option.</param>
        public TCompletionPacker(CRUDOption option)
        {
            this.InitializeNewEntity();
            this.EntityCRUDOption = option;
        }

        /// <summary>
        /// Gets a reference to the underlying inherited POCO of this entity.
        /// For advanced scenarios only.
        /// </summary>
        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return this.PocoInstance;
            }
        }

        /// <summary>
        /// The data member of BoreholeId.
        /// </summary>
        [DataMember]
        public int? BoreholeId
        {
            get
            {
                return this.GetNullableIdValue(PropertyName.BoreholeId, this.PocoInstance.BoreholeId);
            }

            set
            {
                this.ValidateIntNonReferenceIdProperty(PropertyName.BoreholeId, this.BoreholeId, value, this.PocoInstance.BoreholeId, this.SetPocoBoreholeId, newValue => { }, () => { });
            }
        }

        /// <summary>
        /// Sets value onto PocoInstance.
        /// </summary>
        /// <param name="newValue">new value of the property.</param>
        private void SetPocoBoreholeId(int? newValue)
        {
            this.PocoInstance.BoreholeId = newValue;
        }

        /// <summary>
        /// The data member of EventDateBegin.
        /// </summary>
        [DataMember]
        public DateTime? EventDateBegin
        {
            get
            {
                return this.GetPropertyValue<DateTime?>(PropertyName.EventDateBegin, this.PocoInstance.EventDateBegin);
            }

            set
            {
                this.ValidateDateTimeProperty(PropertyName.EventDateBegin, this.EventDateBegin, value, this.PocoInstance.EventDateBegin, this.SetPocoEventDateBegin, newValue => { }, () => { });
            }
        }

        /// <summary>
        /// Sets value onto PocoInstance.
        /// </summary>
        /// <param name="newValue">new value of the property.</param>
        private void SetPocoEventDateBegin(DateTime? newValue)
        {
            this.PocoInstance.EventDateBegin = newValue;
        }

        /// <summary>
        /// The data member of EventDateEnd.
        /// </summary>
        [DataMember]
        public DateTime? EventDateEnd
        {
            get
            {
                return this.GetPropertyValue<DateTime?>(PropertyName.EventDateEnd, this.PocoInstance.EventDateEnd);
            }

            set
            {
                this.ValidateDateTimeProperty(PropertyName.EventDateEnd, this.EventDateEnd, value, this.PocoInstance.EventDateEnd, this.SetPocoEventDateEnd, newValue => { }, () => { });
            }
        }

        /// <summary>
        /// Sets value onto PocoInstance.
        /// </summary>
        /// <param name="newValue">new value of the property.</param>
        private void SetPocoEventDateEnd(DateTime? newValue)
        {
            this.PocoInstance.EventDateEnd = newValue;
        }

        /// <summary>
        /// The data member of Summary.
        /// </summary>
        [DataMember]
        public string Summary
        {
            get
            {
                return this.GetPropertyValue<string>(PropertyName.Summary, this.PocoInstance.Summary);
            }

            set
            {
                this.ValidateStringProperty(PropertyName.Summary, this.Summary, value, this.PocoInstance.Summary, true, 255, false, this.SetPocoSummary, newValue => { }, () => { });
            }
        }

        /// <summary>
        /// Sets value onto PocoInstance.
        /// </summary>
        /// <param name="newValue">new value of the property.</param>
        private void SetPocoSummary(string newValue)
        {
            this.PocoInstance.Summary = newValue;
        }

        /// <summary>
        /// The data member of LoadFormat.
        /// </summary>
        [DataMember]
        public int? LoadFormat
        {
            get
            {
                return this.GetPropertyValue<int?>(PropertyName.LoadFormat, this.PocoInstance.LoadFormat);
            }

            set
            {
                this.ValidateIntNonReferenceIdProperty(PropertyName.LoadFormat, this.LoadFormat, value, this.PocoInstance.LoadFormat, this.SetPocoLoadFormat, newValue => { }, () => { });
            }
        }

        /// <summary>
        /// Sets value onto PocoInstance.
        /// </summary>
        /// <param name="newValue">new value of the property.</param>
        private void SetPocoLoadFormat(int? newValue)
        {
            this.PocoInstance.LoadFormat = newValue;
        }

        /// <summary>
        /// The data member of StartDepth.
        /// </summary>
        [DataMember]
        public double? StartDepth
        {
            get
            {
                return this.GetPropertyValue<double?>(PropertyName.StartDepth, this.PocoInstance.StartDepth);
            }

            set
            {
                this.ValidateNullableDoubleProperty(false, PropertyName.StartDepth, this.StartDepth, value, this.PocoInstance.StartDepth, this.SetPocoStartDepth, newValue => { }, () => { });
            }
        }

        /// <summary>
        /// Sets value onto PocoInstance.
        /// </summary>
        /// <param name="newValue">new value of the property.</param>
        private void SetPocoStartDepth(double? newValue)
        {
            this.PocoInstance.StartDepth = newValue;
        }

        /// <summary>
        /// The data member of EndDepth.
        /// </summary>
        [DataMember]
        public double? EndDepth
        {
            get
            {
                return this.GetPropertyValue<double?>(PropertyName.EndDepth, this.PocoInstance.EndDepth);
            }

            set
            {
                this.ValidateNullableDoubleProperty(false, PropertyName.EndDepth, this.EndDepth, value, this.PocoInstance.EndDepth, this.SetPocoEndDepth, newValue => { }, () => { });
            }
        }

        /// <summary>
        /// Sets value onto PocoInstance.
        /// </summary>
        /// <param name="newValue">new value of the property.</param>
        private void SetPocoEndDepth(double? newValue)
        {
            this.PocoInstance.EndDepth = newValue;
        }

        /// <summary>
        /// The data member of PackerId.
        /// </summary>
        [DataMember]
        public int? PackerId
        {
            get
            {
                return this.GetNullableIdValue(PropertyName.PackerId, this.PocoInstance.PackerId);
            }

            set
            {
                this.ValidateIntNonReferenceIdProperty(PropertyName.PackerId, this.PackerId, value, this.PocoInstance.PackerId, this.SetPocoPackerId, newValue => { }, () => { });
            }
        }

        /// <summary>
        /// Sets value onto PocoInstance.
        /// </summary>
        /// <param name="newValue">new value of the property.</param>
        private void SetPocoPackerId(int? newValue)
        {
            this.PocoInstance.PackerId = newValue;
        }

        /// <summary>
        /// The data member of CompanyId.
        /// </summary>
        [DataMember]
        public int? CompanyId
        {
            get
            {
                return this.GetNullableIdValue(PropertyName.CompanyId, this.PocoInstance.CompanyId);
            }

            set
            {
                this.ValidateIntNonReferenceIdProperty(PropertyName.CompanyId, this.CompanyId, value, this.PocoInstance.CompanyId, this.SetPocoCompanyId, newValue => { }, () => { });
            }
        }

        /// <summary>
        /// Sets value onto PocoInstance.
        /// </summary>
        /// <param name="newValue">new value of the property.</param>
        private void SetPocoCompanyId(int? newValue)
        {
            this.PocoInstance.CompanyId = newValue;
        }

        /// <summary>
        /// The data member of PackerSize.
        /// </summary>
        [DataMember]
        public double? PackerSize
        {
            get
            {
                return this.GetPropertyValue<double?>(PropertyName.PackerSize, this.PocoInstance.PackerSize);
            }

            set
            {
                this.ValidateNullableDoubleProperty(false, PropertyName.PackerSize, this.PackerSize, value, this.PocoInstance.PackerSize, this.SetPocoPackerSize, newValue => { }, () => { });
            }
        }

        /// <summary>
        /// Sets value onto PocoInstance.
        /// </summary>
        /// <param name="newValue">new value of the property.</param>
        private void SetPocoPackerSize(double? newValue)
        {
            this.PocoInstance.PackerSize = newValue;
        }

        /// <summary>
        /// The data member of PackerSealLength.
        /// </summary>
        [DataMember]
        public double? PackerSealLength
        {
            get
            {
                return this.GetPropertyValue<double?>(PropertyName.PackerSealLength, this.PocoInstance.PackerSealLength);
            }

            set
            {
                this.ValidateNullableDoubleProperty(false, PropertyName.PackerSealLength, this.PackerSealLength, value, this.PocoInstance.PackerSealLength, this.SetPocoPackerSealLength, newValue => { }, () => { });
            }
        }

        /// <summary>
        /// Sets value onto PocoInstance.
        /// </summary>
        /// <param name="newValue">new value of the property.</param>
        private void SetPocoPackerSealLength(double? newValue)
        {
            this.PocoInstance.PackerSealLength = newValue;
        }

        /// <summary>
        /// The data member of TextBody.
        /// </summary>
        [DataMember]
        public string TextBody
        {
            get
            {
                return this.GetPropertyValue<string>(PropertyName.TextBody, this.PocoInstance.TextBody);
            }

            set
            {
                this.ValidateStringProperty(PropertyName.TextBody, this.TextBody, value, this.PocoInstance.TextBody, true, -1, false, this.SetPocoTextBody, newValue => { }, () => { });
            }
        }

        /// <summary>
        /// Sets value onto PocoInstance.
        /// </summary>
        /// <param name="newValue">new value of the property.</param>
        private void SetPocoTextBody(string newValue)
        {
            this.PocoInstance.TextBody = newValue;
        }

        /// <summary>
        /// The data member of CreateById.
        /// </summary>
        [DataMember]
        public int? CreateById
        {
            get
            {
                return this.GetNullableIdValue(PropertyName.CreateById, this.PocoInstance.CreateById);
            }

            internal set
            {
                this.ValidateIntNonReferenceIdProperty(PropertyName.CreateById, this.CreateById, value, this.PocoInstance.CreateById, this.SetPocoCreateById, newValue => { }, () => { });
            }
        }

        /// <summary>
        /// Sets value onto PocoInstance.
        /// </summary>
        /// <param name="newValue">new value of the property.</param>
        private void SetPocoCreateById(int? newValue)
        {
            this.PocoInstance.CreateById = newValue;
        }

        /// <summary>
        /// The data member of CreateDate.
        /// </summary>
        [DataMember]
        public DateTime? CreateDate
        {
            get
            {
                return this.GetPropertyValue<DateTime?>(PropertyName.CreateDate, this.PocoInstance.CreateDate);
            }

            internal set
            {
                this.ValidateDateTimeProperty(PropertyName.CreateDate, this.CreateDate, value, this.PocoInstance.CreateDate, this.SetPocoCreateDate, newValue => { }, () => { });
            }
        }

        /// <summary>
        /// Sets value onto PocoInstance.
        /// </summary>
        /// <param name="newValue">new value of the property.</param>
        private void SetPocoCreateDate(DateTime? newValue)
        {
            this.PocoInstance.CreateDate = newValue;
        }

        /// <summary>
        /// The data member of LastModifyById.
        /// </summary>
        [DataMember]
        public int? LastModifyById
        {
            get
            {
                return this.GetNullableIdValue(PropertyName.LastModifyById, this.PocoInstance.LastModifyById);
            }

            internal set
            {
                this.ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, this.LastModifyById, value, this.PocoInstance.LastModifyById, this.SetPocoLastModifyById, newValue => { }, () => { });
            }
        }

        /// <summary>
        /// Sets value onto PocoInstance.
        /// </summary>
        /// <param name="newValue">new value of the property.</param>
        private void SetPocoLastModifyById(int? newValue)
        {
            this.PocoInstance.LastModifyById = newValue;
        }

        /// <summary>
        /// The data member of LastModifyDate.
        /// </summary>
        [DataMember]
        public DateTime? LastModifyDate
        {
            get
            {
                return this.GetPropertyValue<DateTime?>(PropertyName.LastModifyDate, this.PocoInstance.LastModifyDate);
            }

            internal set
            {
                this.ValidateDateTimeProperty(PropertyName.LastModifyDate, this.LastModifyDate, value, this.PocoInstance.LastModifyDate, this.SetPocoLastModifyDate, newValue => { }, () => { });
            }
        }

        /// <summary>
        /// Sets value onto PocoInstance.
        /// </summary>
        /// <param name="newValue">new value of the property.</param>
        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            this.PocoInstance.LastModifyDate = newValue;
        }

        /// <summary>
        /// Gets entity set name for set-level CRUD.
        /// </summary>
        public override string EntitySetName
        {
            get
            {
                return "TCompletionPackerSet";
            }
        }

        /// <summary>
        /// Gets IEnumerable of ICallemexEntity for all navigation properties.
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var list = new List<ICallemexEntity>();
                return list;
            }
        }

        /// <summary>
        /// Reports this entity as invalid to the error handler if it is still valid.
        /// </summary>
        /// <param name="patentEntity">Prent entity.</param>
        /// <param name="errorHandler">The error handling delegate.</param>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (this.IsEntityValid)
            {
                var message = string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(message));
            }
        }

        /// <summary>
        /// Clear value for all navigation properties.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Gets the table name for entity query.
        /// </summary>
        internal override string EntityQueryTableName
        {
            get
            {
                return "T_BHECompPacker";
            }
        }

        /// <summary>
        /// Gets the table name for entity query.
        /// </summary>
        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_BHECOMPPACKER";
            }
        }

        /// <summary>
        /// Gets the DB attribute column pairs.
        /// </summary>
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }

        /// <summary>
        /// create data reader
        /// </summary>
        /// <param name="entities">KingdomEntity objects.</param>
        /// <returns>instance of data reader</returns>
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as TCompletionPacker).ToList().AsDataReader();
        }

        /// <summary>
        /// update entities from POCO context after bulk merge
        /// </summary>
        /// <param name="context">Object context</param>
        /// <param name="pocoContext">Poco context</param>
        /// <param name="entities">entity list</param>
        /// <param name="currentAuthorId">The current author id.</param>
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }

            var ids = entities.Select(e => e.Id).ToList();
            var pocoEntitityQueryable = pocoContext.TCompletionPackerSet.AsNoTracking().WhereIn(e => e.Id, ids);
            var dic = pocoEntitityQueryable.ToDictionary(e => e.Id);
            var uploaedIds = pocoEntitityQueryable.Select(e => e.Id).ToList();

            foreach (TCompletionPacker entity in entities)
            {
                if (this.IdDoesNotExistsInDatabase(uploaedIds, entity))
                {
                    continue;
                }

                var pocoEntity = dic[entity.Id];

                entity.StopTracking();
                entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;

                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
            }
        }

        /// <summary>
        /// Validate entity.
        /// </summary>
        internal void ValidateEntity()
        {
            return;
        }

        /// <summary>
        /// Set Last Modify By Id.
        /// </summary>
        /// <param name="id">user Id</param>
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }

        /// <summary>
        /// The Attribute name and column name pairs.
        /// </summary>
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>() 
        {
            { "PackerSealLength", "PackerSealLen" }, 
            { "CompanyId", "CompanyID" }, 
            { "PackerId", "PackerID" }, 
            { "BoreholeId", "BoreholeID" }, 
            { "Id", "ID" }, 
            { "TextBody", "TextBody" }, 
            { "PackerSize", "PackerSize" }, 
            { "EndDepth", "EndDepth" }, 
            { "StartDepth", "StartDepth" }, 
            { "LoadFormat", "LoadFormat" }, 
            { "Summary", "Summary" }, 
            { "EventDateEnd", "EventDateEnd" }, 
            { "EventDateBegin", "EventDateBegin" }, 
            { "CreateById", "CreateByID" }, 
            { "CreateDate", "CreateDate" }, 
            { "LastModifyById", "LastModifyByID" }, 
            { "LastModifyDate", "LastModifyDate" }, 
       };
    }
}
