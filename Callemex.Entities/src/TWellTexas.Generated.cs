namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.CodeDom.Compiler;
    using System.Linq.Expressions;
    using Callemex.Data.Objects;

    [DataContract(IsReference = true)] //DataContract Attribute does not need to be inherited by child classes
    [TableGuid("{70A0003F-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A0003F-1D5F-11D1-8BD2-006008A4FABF}")]
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    internal class TWellTexas: CallemexEntity, IEntityWithAuditInfo, IEntityWithAuditUserInfo
    {
        internal GARRALIN.Kingdom.POCO.TWellTexas PocoInstance = null;

        #region TWellTexas SelectedKingdomQueryable

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TWellTexas, GARRALIN.Kingdom.POCO.TWellTexas, TResult>(kingdomQueryable as IKingdomQueryable<TWellTexas>, originalExpression as Expression<Func<TWellTexas, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<TWellTexas, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<TWellTexas, GARRALIN.Kingdom.POCO.TWellTexas, TEntity>(kingdomQueryable as IKingdomQueryable<TWellTexas>, originalExpression, currentAuthorId);
        }
        #endregion //TWellTexas SelectedKingdomQueryable



        #region Constructors

        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.TWellTexas();
            base.BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public TWellTexas() : base()
        {
            InitializeNewEntity();
        }

        internal TWellTexas(GARRALIN.Kingdom.POCO.TWellTexas poco): base()
        {
            this.PocoInstance = poco;
            base.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        public TWellTexas(CRUDOption option): base()
        {
            InitializeNewEntity();
            base.EntityCRUDOption = option;
        }
        #endregion

        #region ICallemexPocoEntity

        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
	        get { return this.PocoInstance; }
        }
        #endregion

        #region TWellTexas Properties

        [DataMember]
        [EntityDataMap("WellLocationID")]
        public int? WellLocationId
        {
            get { return base.GetNullableIdValue("WellLocationId", PocoInstance.WellLocationId); }
            set { ValidateIntNonReferenceIdProperty("WellLocationId", this.WellLocationId, value, PocoInstance.WellLocationId, SetPocoWellLocationId, newValue => { }, () => {}); }
        }

        private void SetPocoWellLocationId(int? newValue)
        {
            PocoInstance.WellLocationId = newValue;
        }

        [DataMember]
        [EntityDataMap("RailroadDist")]
        public string RailroadDistrict
        {
            get { return base.GetPropertyValue("RailroadDistrict", PocoInstance.RailroadDistrict); }
            set { ValidateStringProperty("RailroadDistrict", this.RailroadDistrict, value, PocoInstance.RailroadDistrict, true, -1, false, SetPocoRailroadDistrict, newValue => { }, () => {}); }
        }

        private void SetPocoRailroadDistrict(string newValue)
        {
            PocoInstance.RailroadDistrict = newValue;
        }

        [DataMember]
        [EntityDataMap("BlockNum")]
        public double? BlockNumber
        {
            get { return base.GetPropertyValue<double?>("BlockNumber", PocoInstance.BlockNumber); }
            set { ValidateNullableDoubleProperty(false, "BlockNumber", this.BlockNumber, value, PocoInstance.BlockNumber, SetPocoBlockNumber, newValue => { }, () => { }); }
        }

        private void SetPocoBlockNumber(double? newValue)
        {
            PocoInstance.BlockNumber = newValue;
        }

        [DataMember]
        [EntityDataMap("SectionNum")]
        public double? SectionNumber
        {
            get { return base.GetPropertyValue<double?>("SectionNumber", PocoInstance.SectionNumber); }
            set { ValidateNullableDoubleProperty(false, "SectionNumber", this.SectionNumber, value, PocoInstance.SectionNumber, SetPocoSectionNumber, newValue => { }, () => { }); }
        }

        private void SetPocoSectionNumber(double? newValue)
        {
            PocoInstance.SectionNumber = newValue;
        }

        [DataMember]
        [EntityDataMap("LotNum")]
        public double? LotNumber
        {
            get { return base.GetPropertyValue<double?>("LotNumber", PocoInstance.LotNumber); }
            set { ValidateNullableDoubleProperty(false, "LotNumber", this.LotNumber, value, PocoInstance.LotNumber, SetPocoLotNumber, newValue => { }, () => { }); }
        }

        private void SetPocoLotNumber(double? newValue)
        {
            PocoInstance.LotNumber = newValue;
        }

        [DataMember]
        [EntityDataMap("TownshipNum")]
        public double? TownshipNumber
        {
            get { return base.GetPropertyValue<double?>("TownshipNumber", PocoInstance.TownshipNumber); }
            set { ValidateNullableDoubleProperty(false, "TownshipNumber", this.TownshipNumber, value, PocoInstance.TownshipNumber, SetPocoTownshipNumber, newValue => { }, () => { }); }
        }

        private void SetPocoTownshipNumber(double? newValue)
        {
            PocoInstance.TownshipNumber = newValue;
        }

        [DataMember]
        [EntityDataMap("TownshipDir")]
        public string TownshipDirection
        {
            get { return base.GetPropertyValue("TownshipDirection", PocoInstance.TownshipDirection); }
            set { ValidateStringProperty("TownshipDirection", this.TownshipDirection, value, PocoInstance.TownshipDirection, true, -1, false, SetPocoTownshipDirection, newValue => { }, () => {}); }
        }

        private void SetPocoTownshipDirection(string newValue)
        {
            PocoInstance.TownshipDirection = newValue;
        }

        [DataMember]
        [EntityDataMap("SurveyName", StringMaxLength = 50)]
        public string SurveyName
        {
            get { return base.GetPropertyValue("SurveyName", PocoInstance.SurveyName); }
            set { ValidateStringProperty("SurveyName", this.SurveyName, value, PocoInstance.SurveyName, true, 50, false, SetPocoSurveyName, newValue => { }, () => {}); }
        }

        private void SetPocoSurveyName(string newValue)
        {
            PocoInstance.SurveyName = newValue;
        }

        [DataMember]
        [EntityDataMap("AbsName", StringMaxLength = 50)]
        public string AbstractName
        {
            get { return base.GetPropertyValue("AbstractName", PocoInstance.AbstractName); }
            set { ValidateStringProperty("AbstractName", this.AbstractName, value, PocoInstance.AbstractName, true, 50, false, SetPocoAbstractName, newValue => { }, () => {}); }
        }

        private void SetPocoAbstractName(string newValue)
        {
            PocoInstance.AbstractName = newValue;
        }

        [DataMember]
        [EntityDataMap("CreateDate")]
        public DateTime? CreateDate
        {
            get { return base.GetPropertyValue("CreateDate", PocoInstance.CreateDate); }
            set { ValidateDateTimeProperty("CreateDate", this.CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, newValue => { }, () => { }); }
        }

        private void SetPocoCreateDate(DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }

        [DataMember]
        [EntityDataMap("CreateBy", StringMaxLength = 50)]
        public string CreateBy
        {
            get { return base.GetPropertyValue("CreateBy", PocoInstance.CreateBy); }
            set { ValidateStringProperty("CreateBy", this.CreateBy, value, PocoInstance.CreateBy, true, 50, false, SetPocoCreateBy, newValue => { }, () => {}); }
        }

        private void SetPocoCreateBy(string newValue)
        {
            PocoInstance.CreateBy = newValue;
        }

        [DataMember]
        [EntityDataMap("LastModifyDate")]
        public DateTime? LastModifyDate
        {
            get { return base.GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); }
            set { ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, newValue => { }, () => { }); }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }

        [DataMember]
        [EntityDataMap("LastModifyBy", StringMaxLength = 50)]
        public string LastModifyBy
        {
            get { return base.GetPropertyValue("LastModifyBy", PocoInstance.LastModifyBy); }
            set { ValidateStringProperty("LastModifyBy", this.LastModifyBy, value, PocoInstance.LastModifyBy, true, 50, false, SetPocoLastModifyBy, newValue => { }, () => {}); }
        }

        private void SetPocoLastModifyBy(string newValue)
        {
            PocoInstance.LastModifyBy = newValue;
        }

        [DataMember]
        [EntityDataMap("League", StringMaxLength = 50)]
        public string League
        {
            get { return base.GetPropertyValue("League", PocoInstance.League); }
            set { ValidateStringProperty("League", this.League, value, PocoInstance.League, true, 50, false, SetPocoLeague, newValue => { }, () => {}); }
        }

        private void SetPocoLeague(string newValue)
        {
            PocoInstance.League = newValue;
        }

        [DataMember]
        [EntityDataMap("Labor", StringMaxLength = 50)]
        public string Labor
        {
            get { return base.GetPropertyValue("Labor", PocoInstance.Labor); }
            set { ValidateStringProperty("Labor", this.Labor, value, PocoInstance.Labor, true, 50, false, SetPocoLabor, newValue => { }, () => {}); }
        }

        private void SetPocoLabor(string newValue)
        {
            PocoInstance.Labor = newValue;
        }

        [DataMember]
        [EntityDataMap("CreateByID")]
        public int? CreateById
        {
            get { return base.GetNullableIdValue("CreateById", PocoInstance.CreateById); }
            internal set { ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, PocoInstance.CreateById, SetPocoCreateById, newValue => { }, () => { }); }
        }

        private void SetPocoCreateById(int? newValue)
        {
            PocoInstance.CreateById = newValue;
        }

        [DataMember]
        [EntityDataMap("LastModifyByID")]
        public int? LastModifyById
        {
            get { return base.GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); }
            internal set { ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, newValue => { }, () => { }); }
        }

        private void SetPocoLastModifyById(int? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }

        #endregion

        #region Extension Data
        public override string EntitySetName
        {
            get { return "TWellTexasSet"; }
        }
        #endregion

        #region Navigation Properties

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var enumerationList = new List<ICallemexEntity>();
                return enumerationList;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (this.IsEntityValid)
            {
                string errorMessage = String.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(errorMessage));
            }
        }

        protected override void ClearNavigationProperties()
        {

         

        }

        #endregion

        #region DBQueryInfos

        internal override string EntityQueryTableName
        {
            get { return "T_WellTexas";}
        }

        internal override string EntityQueryOracleTableName
        {
            get { return "T_WELLTEXAS"; }
        }

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>()
        {
            {"LastModifyBy", "LastModifyBy"},{"LastModifyDate", "LastModifyDate"},{"CreateBy", "CreateBy"},{"CreateDate", "CreateDate"},{"AbstractName", "AbsName"},{"TownshipDirection", "TownshipDir"},{"TownshipNumber", "TownshipNum"},{"LotNumber", "LotNum"},{"SectionNumber", "SectionNum"},{"BlockNumber", "BlockNum"},{"RailroadDistrict", "RailroadDist"},{"Id", "ID"},{"SurveyName", "SurveyName"},{"WellLocationId", "WellLocationID"},{"League", "League"},{"Labor", "Labor"},{"CreateById", "CreateByID"},{"LastModifyById", "LastModifyByID"}
        };

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }

        #endregion

        #region ICallemexEntity

        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            var concreteTypeEntites = entities.Select(e => e as TWellTexas).ToList();
            return concreteTypeEntites.AsDataReader();
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
                return;

            var ids = entities.Select(e => e.Id).ToList();

            var retrievedPocoEntities = pocoContext.TWellTexasSet.AsNoTracking().WhereIn(e => e.Id, ids);
            var pocoDictionary = retrievedPocoEntities.ToDictionary(e => e.Id);
            var pocoRetrievedIds = retrievedPocoEntities.Select(e => e.Id).ToList();

            foreach (var entity in entities.Cast<TWellTexas>())
            {
                if (!IdDoesNotExistsInDatabase(pocoRetrievedIds, entity))
                {
                    var poco = pocoDictionary[entity.Id];
                    entity.StopTracking();
                    entity.BulkActions |= BulkActionFlags.BulkLoad;
                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();
                    entity.StartTracking();
                }
            }
        }
        #endregion //ICallemexEntity

        #region Validation

        internal void ValidateEntity()
        {
        }
        #endregion //Validation
     

        #region IEntityWithAuditInfo

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }
        #endregion //IEntityWithAuditInfo

        /// <summary>
        /// Class for retrieving strings representing the names of the members
        /// for which EntityState and conflict updates will be tracked.
        /// </summary>
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string WellLocationId = "WellLocationId";
            public const string RailroadDistrict = "RailroadDistrict";
            public const string BlockNumber = "BlockNumber";
            public const string SectionNumber = "SectionNumber";
            public const string LotNumber = "LotNumber";
            public const string TownshipNumber = "TownshipNumber";
            public const string TownshipDirection = "TownshipDirection";
            public const string SurveyName = "SurveyName";
            public const string AbstractName = "AbstractName";
            public const string CreateDate = "CreateDate";
            public const string CreateBy = "CreateBy";
            public const string LastModifyDate = "LastModifyDate";
            public const string LastModifyBy = "LastModifyBy";
            public const string League = "League";
            public const string Labor = "Labor";
            public const string CreateById = "CreateById";
            public const string LastModifyById = "LastModifyById";
        }
    }
}
