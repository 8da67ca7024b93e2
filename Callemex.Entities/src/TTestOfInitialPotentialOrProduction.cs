namespace Callemex.Entities
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Data.Objects.DataClasses;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;
    using Callemex.Data.Objects;
    
    [DataContract(IsReference=true)]
    [GeneratedCode("EntityFramework T4 Template","Visual Studio 2010")]
    [TableGuid("{70A0051F-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A0051F-1D5F-11D1-8BD2-006008A4FABF}")]
    internal class TTestOfInitialPotentialOrProduction : CallemexEntity, IEntityWithAuditUserInfo
    {
        internal GARRALIN.Kingdom.POCO.TTestOfInitialPotentialOrProduction PocoInstance;
        
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>()
            {
                {"EndDate", "EventDateEnd"},
                {"StartDate", "EventDateBegin"},
                {"Comment", "TextBody"},
                {"BottomHoleTemperature", "BottomHoleTemp"},
                {"BottomHolePressure", "BottomHolePress"},
                {"FlowingTubingPressure", "FlowingTubingPress"},
                {"ProductionTypeId", "ProductionTypeID"},
                {"TestHeaderId", "BHETestHeaderID"},
                {"BoreholeId", "BoreholeID"},
                {"Id", "ID"},
                {"Summary", "Summary"},
                {"TestDuration", "TestDuration"},
                {"TopChokeSize", "TopChokeSize"},
                {"WaterRate", "WaterRate"},
                {"WaterVolume", "WaterVolume"},
                {"GasRate", "GasRate"},
                {"GasVolume", "GasVolume"},
                {"OilRate", "OilRate"},
                {"OilVolume", "OilVolume"},
                {"EndDepth", "EndDepth"},
                {"StartDepth", "StartDepth"},
                {"LoadFormat", "LoadFormat"},
                {"CreateById", "CreateByID"},
                {"CreateDate", "CreateDate"},
                {"LastModifyById", "LastModifyByID"},
                {"LastModifyDate", "LastModifyDate"}
            };

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TTestOfInitialPotentialOrProduction, GARRALIN.Kingdom.POCO.TTestOfInitialPotentialOrProduction, TResult>(kingdomQueryable as IKingdomQueryable<TTestOfInitialPotentialOrProduction>, originalExpression as System.Linq.Expressions.Expression<Func<TTestOfInitialPotentialOrProduction, TResult>>, currentAuthorId);
        }
    
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            System.Linq.Expressions.Expression<Func<TTestOfInitialPotentialOrProduction, TEntity>> expr = null;
            return new SelectedKingdomQueryable<TTestOfInitialPotentialOrProduction, GARRALIN.Kingdom.POCO.TTestOfInitialPotentialOrProduction, TEntity>(kingdomQueryable as IKingdomQueryable<TTestOfInitialPotentialOrProduction>, expr, currentAuthorId);
        }
    
        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.TTestOfInitialPotentialOrProduction();
            this.BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.None); 
        }
        
        
        public TTestOfInitialPotentialOrProduction() 
        {
            this.InitializeNewEntity();
        }
        
        internal TTestOfInitialPotentialOrProduction(GARRALIN.Kingdom.POCO.TTestOfInitialPotentialOrProduction poco)
        {
            this.PocoInstance = poco;
            this.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }
        
        public TTestOfInitialPotentialOrProduction(CRUDOption option)
        {
            this.InitializeNewEntity();
            this.EntityCRUDOption = option;
        }
    
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }
    
        #region Primitive Properties
        
        [DataMember]
        public int? BoreholeId
        {
            get { return GetNullableIdValue("BoreholeId", PocoInstance.BoreholeId); }
            set { ValidateIntNonReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, SetPocoBoreholeId, bh => { }, () => {}); }
        }
        private void SetPocoBoreholeId(int? newValue)
        {
            PocoInstance.BoreholeId = newValue;
        }
        
        [DataMember]
        public int? LoadFormat
        {
            get { return GetPropertyValue("LoadFormat", PocoInstance.LoadFormat); }
            set { ValidateIntNonReferenceIdProperty("LoadFormat", LoadFormat, value, PocoInstance.LoadFormat, SetPocoLoadFormat, bh => { }, () => {}); }
        }
        private void SetPocoLoadFormat(int? newValue)
        {
            PocoInstance.LoadFormat = newValue;
        }
        
        [DataMember]
        public double? StartDepth
        {
            get { return GetPropertyValue("StartDepth", PocoInstance.StartDepth); }
            set { ValidateNullableDoubleProperty(false, "StartDepth", StartDepth, value, PocoInstance.StartDepth, SetPocoStartDepth, v => { }, () => {}); }
        }
        private void SetPocoStartDepth(double? newValue)
        {
            PocoInstance.StartDepth = newValue;
        }
        
        [DataMember]
        public double? EndDepth
        {
            get { return GetPropertyValue("EndDepth", PocoInstance.EndDepth); }
            set { ValidateNullableDoubleProperty(false, "EndDepth", EndDepth, value, PocoInstance.EndDepth, SetPocoEndDepth, v => { }, () => {}); }
        }
        private void SetPocoEndDepth(double? newValue)
        {
            PocoInstance.EndDepth = newValue;
        }
        
        [DataMember]
        public int TestHeaderId
        {
            get { return GetPropertyValue("TestHeaderId", PocoInstance.TestHeaderId); }
            set { ValidateIntNonReferenceIdProperty("TestHeaderId", TestHeaderId, value, PocoInstance.TestHeaderId, SetPocoTestHeaderId, v => { }, () => {}); }
        }
        private void SetPocoTestHeaderId(int newValue)
        {
            PocoInstance.TestHeaderId = newValue;
        }
        
        [DataMember]
        public int? ProductionTypeId
        {
            get { return GetNullableIdValue("ProductionTypeId", PocoInstance.ProductionTypeId); }
            set { ValidateIntNonReferenceIdProperty("ProductionTypeId", ProductionTypeId, value, PocoInstance.ProductionTypeId, SetPocoProductionTypeId, bh => { }, () => {}); }
        }
        private void SetPocoProductionTypeId(int? newValue)
        {
            PocoInstance.ProductionTypeId = newValue;
        }
        
        [DataMember]
        public double? OilVolume
        {
            get { return GetPropertyValue("OilVolume", PocoInstance.OilVolume); }
            set { ValidateNullableDoubleProperty(false, "OilVolume", OilVolume, value, PocoInstance.OilVolume, SetPocoOilVolume, v => { }, () => {}); }
        }
        private void SetPocoOilVolume(double? newValue)
        {
            PocoInstance.OilVolume = newValue;
        }
        
        [DataMember]
        public string OilRate
        {
            get { return GetPropertyValue("OilRate", PocoInstance.OilRate); }
            set { ValidateStringProperty("OilRate", OilRate, value, PocoInstance.OilRate, true, 255, false, SetPocoOilRate, v => { }, () => {}); }
        }
        private void SetPocoOilRate(string newValue)
        {
            PocoInstance.OilRate = newValue;
        }
        
        [DataMember]
        public double? GasVolume
        {
            get { return GetPropertyValue("GasVolume", PocoInstance.GasVolume); }
            set { ValidateNullableDoubleProperty(false, "GasVolume", GasVolume, value, PocoInstance.GasVolume, SetPocoGasVolume, v => { }, () => {}); }
        }
        private void SetPocoGasVolume(double? newValue)
        {
            PocoInstance.GasVolume = newValue;
        }
        
        [DataMember]
        public string GasRate
        {
            get { return GetPropertyValue("GasRate", PocoInstance.GasRate); }
            set { ValidateStringProperty("GasRate", GasRate, value, PocoInstance.GasRate, true, 255, false, SetPocoGasRate, v => { }, () => {}); }
        }
        private void SetPocoGasRate(string newValue)
        {
            PocoInstance.GasRate = newValue;
        }
        
        [DataMember]
        public double? WaterVolume
        {
            get { return GetPropertyValue("WaterVolume", PocoInstance.WaterVolume); }
            set { ValidateNullableDoubleProperty(false, "WaterVolume", WaterVolume, value, PocoInstance.WaterVolume, SetPocoWaterVolume, v => { }, () => {}); }
        }
        private void SetPocoWaterVolume(double? newValue)
        {
            PocoInstance.WaterVolume = newValue;
        }
        
        [DataMember]
        public string WaterRate
        {
            get { return GetPropertyValue("WaterRate", PocoInstance.WaterRate); }
            set { ValidateStringProperty("WaterRate", WaterRate, value, PocoInstance.WaterRate, true, 255, false, SetPocoWaterRate, v => { }, () => {}); }
        }
        private void SetPocoWaterRate(string newValue)
        {
            PocoInstance.WaterRate = newValue;
        }
        
        [DataMember]
        public double? FlowingTubingPressure
        {
            get { return GetPropertyValue("FlowingTubingPressure", PocoInstance.FlowingTubingPressure); }
            set { ValidateNullableDoubleProperty(false, "FlowingTubingPressure", FlowingTubingPressure, value, PocoInstance.FlowingTubingPressure, SetPocoFlowingTubingPressure, v => { }, () => {}); }
        }
        private void SetPocoFlowingTubingPressure(double? newValue)
        {
            PocoInstance.FlowingTubingPressure = newValue;
        }
        
        [DataMember]
        public double? BottomHolePressure
        {
            get { return GetPropertyValue("BottomHolePressure", PocoInstance.BottomHolePressure); }
            set { ValidateNullableDoubleProperty(false, "BottomHolePressure", BottomHolePressure, value, PocoInstance.BottomHolePressure, SetPocoBottomHolePressure, v => { }, () => {}); }
        }
        private void SetPocoBottomHolePressure(double? newValue)
        {
            PocoInstance.BottomHolePressure = newValue;
        }
        
        [DataMember]
        public double? TopChokeSize
        {
            get { return GetPropertyValue("TopChokeSize", PocoInstance.TopChokeSize); }
            set { ValidateNullableDoubleProperty(false, "TopChokeSize", TopChokeSize, value, PocoInstance.TopChokeSize, SetPocoTopChokeSize, v => { }, () => {}); }
        }
        private void SetPocoTopChokeSize(double? newValue)
        {
            PocoInstance.TopChokeSize = newValue;
        }
        
        [DataMember]
        public double? BottomHoleTemperature
        {
            get { return GetPropertyValue("BottomHoleTemperature", PocoInstance.BottomHoleTemperature); }
            set { ValidateNullableDoubleProperty(false, "BottomHoleTemperature", BottomHoleTemperature, value, PocoInstance.BottomHoleTemperature, SetPocoBottomHoleTemperature, v => { }, () => {}); }
        }
        private void SetPocoBottomHoleTemperature(double? newValue)
        {
            PocoInstance.BottomHoleTemperature = newValue;
        }
        
        [DataMember]
        public double? TestDuration
        {
            get { return GetPropertyValue("TestDuration", PocoInstance.TestDuration); }
            set { ValidateNullableDoubleProperty(false, "TestDuration", TestDuration, value, PocoInstance.TestDuration, SetPocoTestDuration, v => { }, () => {}); }
        }
        private void SetPocoTestDuration(double? newValue)
        {
            PocoInstance.TestDuration = newValue;
        }
        
        [DataMember]
        public string Comment
        {
            get { return GetPropertyValue("Comment", PocoInstance.Comment); }
            set { ValidateStringProperty("Comment", Comment, value, PocoInstance.Comment, true, 255, false, SetPocoComment, v => { }, () => {}); }
        }
        private void SetPocoComment(string newValue)
        {
            PocoInstance.Comment = newValue;
        }
        
        [DataMember]
        public DateTime? StartDate
        {
            get { return GetPropertyValue("StartDate", PocoInstance.StartDate); }
            set { ValidateDateTimeProperty("StartDate", StartDate, value, PocoInstance.StartDate, SetPocoStartDate, v => { }, () => {}); }
        }
        private void SetPocoStartDate(DateTime? newValue)
        {
            PocoInstance.StartDate = newValue;
        }
        
        [DataMember]
        public DateTime? EndDate
        {
            get { return GetPropertyValue("EndDate", PocoInstance.EndDate); }
            set { ValidateDateTimeProperty("EndDate", EndDate, value, PocoInstance.EndDate, SetPocoEndDate, v => { }, () => {}); }
        }
        private void SetPocoEndDate(DateTime? newValue)
        {
            PocoInstance.EndDate = newValue;
        }
        
        [DataMember]
        public string Summary
        {
            get { return GetPropertyValue("Summary", PocoInstance.Summary); }
            set { ValidateStringProperty("Summary", Summary, value, PocoInstance.Summary, true, 255, false, SetPocoSummary, v => { }, () => {}); }
        }
        private void SetPocoSummary(string newValue)
        {
            PocoInstance.Summary = newValue;
        }
        
        [DataMember]
        public int? CreateById
        {
            get { return GetNullableIdValue("CreateById", PocoInstance.CreateById); }
            internal set { ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, SetPocoCreateById, bh => { }, () => {}); }
        }
        private void SetPocoCreateById(int? newValue)
        {
            PocoInstance.CreateById = newValue;
        }
        
        [DataMember]
        public DateTime? CreateDate
        {
            get { return GetPropertyValue("CreateDate", PocoInstance.CreateDate); }
            internal set { ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, v => { }, () => {}); }
        }
        private void SetPocoCreateDate(DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }
        
        [DataMember]
        public int? LastModifyById
        {
            get { return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); }
            internal set { ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, bh => { }, () => {}); }
        }
        private void SetPocoLastModifyById(int? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }
        
        [DataMember]
        public DateTime? LastModifyDate
        {
            get { return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); }
            internal set { ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, v => { }, () => {}); }
        }
        private void SetPocoLastModifyDate(DateTime? newValue)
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
            public const string TestHeaderId = "TestHeaderId";
            public const string ProductionTypeId = "ProductionTypeId";
            public const string OilVolume = "OilVolume";
            public const string OilRate = "OilRate";
            public const string GasVolume = "GasVolume";
            public const string GasRate = "GasRate";
            public const string WaterVolume = "WaterVolume";
            public const string WaterRate = "WaterRate";
            public const string FlowingTubingPressure = "FlowingTubingPressure";
            public const string BottomHolePressure = "BottomHolePressure";
            public const string TopChokeSize = "TopChokeSize";
            public const string BottomHoleTemperature = "BottomHoleTemperature";
            public const string TestDuration = "TestDuration";
            public const string Comment = "Comment";
            public const string StartDate = "StartDate";
            public const string EndDate = "EndDate";
            public const string Summary = "Summary";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
        }
    
        public override string EntitySetName { get { return "TTestOfInitialPotentialOrProductionSet"; } }
        public override IEnumerable<ICallemexEntity> AllNavigationEntities { get { return new List<ICallemexEntity>(); } }
    
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                string error = string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new ConstraintException(error));
            }
        }
    
        protected override void ClearNavigationProperties()
        {
        }

        internal override string EntityQueryTableName
        {
            get { return "T_BHETestIp"; }
        }
        internal override string EntityQueryOracleTableName
        {
            get { return "T_BHETESTIP"; }
        }
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }

        internal override System.Data.IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return (from e in entities select e as TTestOfInitialPotentialOrProduction).ToList().AsDataReader<TTestOfInitialPotentialOrProduction>();
        }
        internal override void UpdateEntitysFromDb(Callemex.Data.Objects.ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null) return;
            List<int> EntityIds = (from e in entities select e.Id).ToList();
            var notChangedTracketerResults = pocoContext.TTestOfInitialPotentialOrProductionSet.AsNoTracking().WhereIn(e => e.Id, EntityIds);
            var pocoDictionary = notChangedTracketerResults.ToDictionary(e => e.Id, e => e);
            List<int> entityIds = notChangedTracketerResults.Select(e => e.Id).ToList();
            foreach (TTestOfInitialPotentialOrProduction entity in entities)
            {
                if (IdDoesNotExistsInDatabase(entityIds, entity)) continue;
                var e = pocoDictionary[entity.Id];
                entity.StopTracking();
                entity.BulkActions = entity.BulkActions | CallemexEntity.BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(e);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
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
