namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContract(IsReference=true)]
    [TableGuidAttribute("{70A0051E-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A0051E-1D5F-11D1-8BD2-006008A4FABF}")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    internal partial class TTestHeader : CallemexEntity, IEntityWithAuditUserInfo
    {
        #region Constructors
        
        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TTestHeader();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }
    
        /// <summary>
        /// Initializes a new TTestHeader object.
        /// </summary>
        public TTestHeader()
        {
            InitializeNewEntity();
        }
    
        /// <summary>
        /// Initializes a new TTestHeader object with POCO.
        /// </summary>
        internal TTestHeader(GARRALIN.Kingdom.POCO.TTestHeader poco)
        {
            PocoInstance = poco;
            	BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }
    
        /// <summary>
        /// Initializes a new Entity object with option.
        /// </summary>
        public TTestHeader(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }
        #endregion
        #region Poco Instance
        internal GARRALIN.Kingdom.POCO.TTestHeader PocoInstance;
        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }
        #endregion
        
        #region General queryable selector.
        
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TTestHeader,GARRALIN.Kingdom.POCO.TTestHeader,TResult>( kingdomQueryable as IKingdomQueryable<TTestHeader>, originalExpression as Expression<Func<TTestHeader, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<TTestHeader, TEntity>> nullExpression = null;
            return new SelectedKingdomQueryable<TTestHeader, GARRALIN.Kingdom.POCO.TTestHeader, TEntity>(kingdomQueryable as IKingdomQueryable<TTestHeader>, nullExpression, currentAuthorId);
        }
        
        #endregion
        #region Scalar Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public int? BoreholeId
        {
            get { return GetNullableIdValue("BoreholeId", PocoInstance.BoreholeId);}
            set { ValidateIntNonReferenceIdProperty(PropertyName.BoreholeId, BoreholeId, value, PocoInstance.BoreholeId, SetPocoBoreholeId, newValue => { }, () => OnBoreholeIdChanged()); }
        }
        private void SetPocoBoreholeId(int? newValue)
        {
            PocoInstance.BoreholeId = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public int? LoadFormat
        {
            get { return GetPropertyValue<int?>("LoadFormat", PocoInstance.LoadFormat); }
            set { ValidateIntNonReferenceIdProperty(PropertyName.LoadFormat, LoadFormat, value, PocoInstance.LoadFormat, SetPocoLoadFormat, newValue => { }, () => OnLoadFormatChanged()); }
        }
        private void SetPocoLoadFormat(int? newValue)
        {
            PocoInstance.LoadFormat = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public Nullable<double> StartDepth
        {
            get { return GetPropertyValue<Nullable<double>>("StartDepth", PocoInstance.StartDepth); }
            set { ValidateNullableDoubleProperty(false, PropertyName.StartDepth, StartDepth, value, PocoInstance.StartDepth, SetPocoStartDepth, newValue => { }, () => OnStartDepthChanged()); }
        }
        private void SetPocoStartDepth(Nullable<double> newValue)
        {
            PocoInstance.StartDepth = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public Nullable<double> EndDepth
        {
            get { return GetPropertyValue<Nullable<double>>("EndDepth", PocoInstance.EndDepth); }
            set { ValidateNullableDoubleProperty(false, PropertyName.EndDepth, EndDepth, value, PocoInstance.EndDepth, SetPocoEndDepth, newValue => { }, () => OnEndDepthChanged()); }
        }
        private void SetPocoEndDepth(Nullable<double> newValue)
        {
            PocoInstance.EndDepth = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public int? TestTypeId
        {
            get { return GetNullableIdValue("TestTypeId", PocoInstance.TestTypeId);}
            set { ValidateIntNonReferenceIdProperty(PropertyName.TestTypeId, TestTypeId, value, PocoInstance.TestTypeId, SetPocoTestTypeId, newValue => { }, () => OnTestTypeIdChanged()); }
        }
        private void SetPocoTestTypeId(int? newValue)
        {
            PocoInstance.TestTypeId = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public string TestSubtypeName
        {
            get { return GetPropertyValue<string>("TestSubtypeName", PocoInstance.TestSubtypeName); }
            set { ValidateStringProperty(PropertyName.TestSubtypeName, TestSubtypeName, value, PocoInstance.TestSubtypeName, true, 255, false, SetPocoTestSubtypeName, newValue => { }, () => OnTestSubtypeNameChanged()); }
        }
        private void SetPocoTestSubtypeName(string newValue)
        {
            PocoInstance.TestSubtypeName = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public string TestNumber
        {
            get { return GetPropertyValue<string>("TestNumber", PocoInstance.TestNumber); }
            set { ValidateStringProperty(PropertyName.TestNumber, TestNumber, value, PocoInstance.TestNumber, true, 255, false, SetPocoTestNumber, newValue => { }, () => OnTestNumberChanged()); }
        }
        private void SetPocoTestNumber(string newValue)
        {
            PocoInstance.TestNumber = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public int? FormationNameId
        {
            get { return GetNullableIdValue("FormationNameId", PocoInstance.FormationNameId);}
            set { ValidateIntNonReferenceIdProperty(PropertyName.FormationNameId, FormationNameId, value, PocoInstance.FormationNameId, SetPocoFormationNameId, newValue => { }, () => OnFormationNameIdChanged()); }
        }
        private void SetPocoFormationNameId(int? newValue)
        {
            PocoInstance.FormationNameId = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public int? ReservoirId
        {
            get { return GetNullableIdValue("ReservoirId", PocoInstance.ReservoirId);}
            set { ValidateIntNonReferenceIdProperty(PropertyName.ReservoirId, ReservoirId, value, PocoInstance.ReservoirId, SetPocoReservoirId, newValue => { }, () => OnReservoirIdChanged()); }
        }
        private void SetPocoReservoirId(int? newValue)
        {
            PocoInstance.ReservoirId = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public int? ProducingFieldId
        {
            get { return GetNullableIdValue("ProducingFieldId", PocoInstance.ProducingFieldId);}
            set { ValidateIntNonReferenceIdProperty(PropertyName.ProducingFieldId, ProducingFieldId, value, PocoInstance.ProducingFieldId, SetPocoProducingFieldId, newValue => { }, () => OnProducingFieldIdChanged()); }
        }
        private void SetPocoProducingFieldId(int? newValue)
        {
            PocoInstance.ProducingFieldId = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public string Comment
        {
            get { return GetPropertyValue<string>("Comment", PocoInstance.Comment); }
            set { ValidateStringProperty(PropertyName.Comment, Comment, value, PocoInstance.Comment, true, 255, false, SetPocoComment, newValue => { }, () => OnCommentChanged()); }
        }
        private void SetPocoComment(string newValue)
        {
            PocoInstance.Comment = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> StartDate
        {
            get { return GetPropertyValue("StartDate", PocoInstance.StartDate); }
            set { ValidateDateTimeProperty(PropertyName.StartDate, StartDate, value, PocoInstance.StartDate, SetPocoStartDate, newValue => { }, () => OnStartDateChanged()); }
        }
        private void SetPocoStartDate(Nullable<System.DateTime> newValue)
        {
            PocoInstance.StartDate = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> EndDate
        {
            get { return GetPropertyValue("EndDate", PocoInstance.EndDate); }
            set { ValidateDateTimeProperty(PropertyName.EndDate, EndDate, value, PocoInstance.EndDate, SetPocoEndDate, newValue => { }, () => OnEndDateChanged()); }
        }
        private void SetPocoEndDate(Nullable<System.DateTime> newValue)
        {
            PocoInstance.EndDate = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public string Summary
        {
            get { return GetPropertyValue<string>("Summary", PocoInstance.Summary); }
            set { ValidateStringProperty(PropertyName.Summary, Summary, value, PocoInstance.Summary, true, 255, false, SetPocoSummary, newValue => { }, () => OnSummaryChanged()); }
        }
        private void SetPocoSummary(string newValue)
        {
            PocoInstance.Summary = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public int? CreateById
        {
            get { return GetNullableIdValue("CreateById", PocoInstance.CreateById);}
            internal set { ValidateIntNonReferenceIdProperty(PropertyName.CreateById, CreateById, value, PocoInstance.CreateById, SetPocoCreateById, newValue => { }, () => OnCreateByIdChanged()); }
        }
        private void SetPocoCreateById(int? newValue)
        {
            PocoInstance.CreateById = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> CreateDate
        {
            get { return GetPropertyValue("CreateDate", PocoInstance.CreateDate); }
            internal set { ValidateDateTimeProperty(PropertyName.CreateDate, CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, newValue => { }, () => OnCreateDateChanged()); }
        }
        private void SetPocoCreateDate(Nullable<System.DateTime> newValue)
        {
            PocoInstance.CreateDate = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public int? LastModifyById
        {
            get { return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);}
            internal set { ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, newValue => { }, () => OnLastModifyByIdChanged()); }
        }
        private void SetPocoLastModifyById(int? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> LastModifyDate
        {
            get { return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); }
            internal set { ValidateDateTimeProperty(PropertyName.LastModifyDate, LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, newValue => { }, () => OnLastModifyDateChanged()); }
        }
        private void SetPocoLastModifyDate(Nullable<System.DateTime> newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }
        #endregion

        public static class PropertyName
        {
            public const string Id = "Id";
            public const string BoreholeId = "BoreholeId";
            public const string LoadFormat = "LoadFormat";
            public const string StartDepth = "StartDepth";
            public const string EndDepth = "EndDepth";
            public const string TestTypeId = "TestTypeId";
            public const string TestSubtypeName = "TestSubtypeName";
            public const string TestNumber = "TestNumber";
            public const string FormationNameId = "FormationNameId";
            public const string ReservoirId = "ReservoirId";
            public const string ProducingFieldId = "ProducingFieldId";
            public const string Comment = "Comment";
            public const string StartDate = "StartDate";
            public const string EndDate = "EndDate";
            public const string Summary = "Summary";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
        }
        #region Partial Methods

        #region Partial Methods for Scalar Property Changed Events

        partial void OnBoreholeIdChanged();

        partial void OnLoadFormatChanged();

        partial void OnStartDepthChanged();

        partial void OnEndDepthChanged();

        partial void OnTestTypeIdChanged();

        partial void OnTestSubtypeNameChanged();

        partial void OnTestNumberChanged();

        partial void OnFormationNameIdChanged();

        partial void OnReservoirIdChanged();

        partial void OnProducingFieldIdChanged();

        partial void OnCommentChanged();

        partial void OnStartDateChanged();

        partial void OnEndDateChanged();

        partial void OnSummaryChanged();

        partial void OnCreateByIdChanged();

        partial void OnCreateDateChanged();

        partial void OnLastModifyByIdChanged();

        partial void OnLastModifyDateChanged();

        #endregion

        #endregion
    
        #region Navigation Properties
        public override string EntitySetName
        {
            get { return "TTestHeaderSet";}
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
                var errorText = string.Format(System.Globalization.CultureInfo.CurrentCulture, Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(errorText));
            }
        }

        protected override void ClearNavigationProperties()
        {
        }

        #endregion
        #region Navigation Property Clear Methods
        internal override string EntityQueryTableName
        {
            get
            {
                return "T_BHETestHeader";
            } 
        }
        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_BHETESTHEADER";
            }
        }
       
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
                    {
{ "ProducingFieldId" , "ProducingFieldID"},
                        { "EndDate" , "EventDateEnd"},
                        { "StartDate" , "EventDateBegin"},
                        { "Comment" , "TextBody"},
                        { "ReservoirId" , "ReservoirID"},
                        { "FormationNameId" , "FormationNameID"},
                        { "TestSubtypeName" , "BhTestSubtypeID"},
                        { "TestTypeId" , "BhTestTypeID"},
                        { "BoreholeId" , "BoreholeID"},
                        { "Id" , "ID"},
                        { "Summary" , "Summary"},
                        { "TestNumber" , "TestNumber"},
                        { "EndDepth" , "EndDepth"},
                        { "StartDepth" , "StartDepth"},
                        { "LoadFormat" , "LoadFormat"},
                        { "CreateById" , "CreateByID"},
                        { "CreateDate" , "CreateDate"},
                        { "LastModifyById" , "LastModifyByID"},
                        { "LastModifyDate" , "LastModifyDate"}                };

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }
        #endregion
        #region Bulk Insert related
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as TTestHeader).ToList().AsDataReader();
        }
        #endregion
    
        #region Bulk Update related
    
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
                return;
            var ids = entities.Select(e => e.Id).ToList();
    
            var interQuerable = pocoContext.TTestHeaderSet
                .AsNoTracking()
                .WhereIn(e => e.Id, ids);
            var dictOfDBPocos = interQuerable.ToDictionary(e => e.Id);
            var idsNotExists = interQuerable.Select(e => e.Id).ToList();
    
            foreach (TTestHeader entityToUpdate in entities)
            {
                if (IdDoesNotExistsInDatabase(idsNotExists, entityToUpdate)) continue;
    
                var poco = dictOfDBPocos[entityToUpdate.Id];
    
                entityToUpdate.StopTracking();
                entityToUpdate.BulkActions |= BulkActionFlags.BulkLoad;
                entityToUpdate.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);
                entityToUpdate.RemoveModifiedNavigationPropertyFromModifiedList();
                entityToUpdate.StartTracking();
            }
        }    
        #endregion
        #region extended information
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }
        #endregion
        internal void ValidateEntity()
        {
        }
    }
}
