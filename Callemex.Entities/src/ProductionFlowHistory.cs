using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq.Expressions;
using GARRALIN.Kingdom.POCO;
using Callemex.Data;
using Callemex.Data.Objects;
using Callemex;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace Callemex.Entities
{
    [DataContractAttribute(IsReference = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
	[TableGuidAttribute("{70A00057-1D5F-11D1-8BD2-006008A4FABF}")]
	[ObjectGuidAttribute("{70A00057-1D5F-11D1-8BD2-006008A4FABF}")]
	internal class ProductionFlowHistory : CallemexEntity, IEntityWithAuditUserInfo
    {
      
        
        internal GARRALIN.Kingdom.POCO.ProductionFlowHistory PocoInstance;

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity,TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity,TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ProductionFlowHistory, GARRALIN.Kingdom.POCO.ProductionFlowHistory, TResult>(kingdomQueryable as IKingdomQueryable<ProductionFlowHistory>, originalExpression as Expression<Func<ProductionFlowHistory, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<ProductionFlowHistory, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<ProductionFlowHistory, GARRALIN.Kingdom.POCO.ProductionFlowHistory, TEntity>(kingdomQueryable as IKingdomQueryable<ProductionFlowHistory>, originalExpression, currentAuthorId);
        }
        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.ProductionFlowHistory();
            BaseInitialize(PocoInstance, Data.Objects.ObjectState.Added, CRUDOption.Create);
            IsCalculated = "N";
        }        

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ProductionFlowHistory()
            : base()
        {
            InitializeNewEntity();
        }

        internal ProductionFlowHistory(GARRALIN.Kingdom.POCO.ProductionFlowHistory poco)
            : base()
        {
            PocoInstance = poco;
            BaseInitialize(poco, Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }

        public ProductionFlowHistory(CRUDOption option)
            : base()
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return this.PocoInstance; }
        }

        #region Primitive Properties
    
        [DataMemberAttribute()]
        internal string ParentIID
        {
            get
            {
                return GetPropertyValue(PropertyName.ParentIID, PocoInstance.ParentIID);
            }
            set
            {
                ValidateStringProperty(PropertyName.ParentIID, ParentIID, value, PocoInstance.ParentIID, true, 255, false, SetPocoParentIID, newValue => { }, () => { });
            }
        }
        private void SetPocoParentIID(string newValue){ PocoInstance.ParentIID = newValue; }

        [DataMemberAttribute()]
        public int BoreholeId
        {
            get
            {
                return GetPropertyValue(PropertyName.BoreholeId, PocoInstance.BoreholeId);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntNonReferenceIdProperty(PropertyName.BoreholeId, BoreholeId, value, PocoInstance.BoreholeId, SetPocoBoreholeId, newValue => { }, () => { });
            }
        }
        private void SetPocoBoreholeId(int newValue){ PocoInstance.BoreholeId = newValue; }

        [DataMemberAttribute()]
        public string IsCalculated
        {
            get
            {
                return GetPropertyValue(PropertyName.IsCalculated, PocoInstance.IsCalculated);
            }
            set
            {
                ValidateStringProperty(PropertyName.IsCalculated, IsCalculated, value, PocoInstance.IsCalculated, true, 1, false, SetPocoIsCalculated, newValue => { }, () => { });
            }
        }
        private void SetPocoIsCalculated(string newValue){ PocoInstance.IsCalculated = newValue; }

        [DataMemberAttribute()]
        public Nullable<System.DateTime> StartDate
        {
            get
            {
                return GetPropertyValue(PropertyName.StartDate, PocoInstance.StartDate);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateDateTimeProperty(PropertyName.StartDate, StartDate, value, PocoInstance.StartDate, SetPocoStartDate, newValue => { }, () => { });
            }
        }
        private void SetPocoStartDate(Nullable<System.DateTime> newValue){ PocoInstance.StartDate = newValue; }

        [DataMemberAttribute()]
        public Nullable<System.DateTime> EndDate
        {
            get
            {
                return GetPropertyValue(PropertyName.EndDate, PocoInstance.EndDate);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateDateTimeProperty(PropertyName.EndDate, EndDate, value, PocoInstance.EndDate, SetPocoEndDate, newValue => { }, () => { });
            }
        }
        private void SetPocoEndDate(Nullable<System.DateTime> newValue){ PocoInstance.EndDate = newValue; }

        [DataMemberAttribute()]
        internal Nullable<int> LoadFormat
        {
            get
            {
                return GetPropertyValue(PropertyName.LoadFormat, PocoInstance.LoadFormat);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LoadFormat, LoadFormat, value, PocoInstance.LoadFormat, SetPocoLoadFormat, newValue => { }, () => { });
            }
        }
        private void SetPocoLoadFormat(Nullable<int> newValue){ PocoInstance.LoadFormat = newValue; }

        [DataMemberAttribute()]
        public Nullable<double> StartDepth
        {
            get
            {
                return GetPropertyValue(PropertyName.StartDepth, PocoInstance.StartDepth);
            }
            set
            {
                ValidateNullableDoubleProperty(false,PropertyName.StartDepth, StartDepth, value, PocoInstance.StartDepth, SetPocoStartDepth, newValue => { }, () => { });
            }
        }
        private void SetPocoStartDepth(Nullable<double> newValue){ PocoInstance.StartDepth = newValue; }

        [DataMemberAttribute()]
        public Nullable<double> EndDepth
        {
            get
            {
                return GetPropertyValue(PropertyName.EndDepth, PocoInstance.EndDepth);
            }
            set
            {
                ValidateNullableDoubleProperty(false,PropertyName.EndDepth, EndDepth, value, PocoInstance.EndDepth, SetPocoEndDepth, newValue => { }, () => { });
            }
        }
        private void SetPocoEndDepth(Nullable<double> newValue){ PocoInstance.EndDepth = newValue; }

        [DataMemberAttribute()]
        public Nullable<int> ProducingFieldId
        {
            get
            {
                return GetNullableIdValue(PropertyName.ProducingFieldId, PocoInstance.ProducingFieldId);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.ProducingFieldId, ProducingFieldId, value, PocoInstance.ProducingFieldId, SetPocoProducingFieldId, newValue => { }, () => { });
            }
        }
        private void SetPocoProducingFieldId(Nullable<int> newValue){ PocoInstance.ProducingFieldId = newValue; }

        [DataMemberAttribute()]
        public int FormationNameId
        {
            get
            {
                return GetPropertyValue(PropertyName.FormationNameId, PocoInstance.FormationNameId);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntNonReferenceIdProperty(PropertyName.FormationNameId, FormationNameId, value, PocoInstance.FormationNameId, SetPocoFormationNameId, newValue => { }, () => { });
            }
        }
        private void SetPocoFormationNameId(int newValue){ PocoInstance.FormationNameId = newValue; }

        [DataMemberAttribute()]
        public Nullable<int> CompletionPerfId
        {
            get
            {
                return GetNullableIdValue(PropertyName.CompletionPerfId, PocoInstance.CompletionPerfId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.CompletionPerfId, CompletionPerfId, value, PocoInstance.CompletionPerfId, SetPocoCompletionPerfId, newValue => { }, () => { });
            }
        }
        private void SetPocoCompletionPerfId(Nullable<int> newValue){ PocoInstance.CompletionPerfId = newValue; }

        [DataMemberAttribute()]
        public int ActivityTypeId
        {
            get
            {
                return GetPropertyValue(PropertyName.ActivityTypeId, PocoInstance.ActivityTypeId);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntNonReferenceIdProperty(PropertyName.ActivityTypeId, ActivityTypeId, value, PocoInstance.ActivityTypeId, SetPocoActivityTypeId, newValue => { }, () => { });
            }
        }
        private void SetPocoActivityTypeId(int newValue){ PocoInstance.ActivityTypeId = newValue; }

        [DataMemberAttribute()]
        public Nullable<double> StaticTubingPressure
        {
            get
            {
                return GetPropertyValue(PropertyName.StaticTubingPressure, PocoInstance.StaticTubingPressure);
            }
            set
            {
                ValidateNullableDoubleProperty(false,PropertyName.StaticTubingPressure, StaticTubingPressure, value, PocoInstance.StaticTubingPressure, SetPocoStaticTubingPressure, 
                                                newValue => { OnStaticTubingPressureChanging(newValue); }, () => { });
            }
        }

        private void OnStaticTubingPressureChanging(Nullable<double> value)
        {
            Callemex.Entities.UtilityFunctions.CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Static tubing pressure");
        }
        private void SetPocoStaticTubingPressure(Nullable<double> newValue){ PocoInstance.StaticTubingPressure = newValue; }

        [DataMemberAttribute()]
        public Nullable<double> FlowingTubingPressure
        {
            get
            {
                return GetPropertyValue(PropertyName.FlowingTubingPressure, PocoInstance.FlowingTubingPressure);
            }
            set
            {
                ValidateNullableDoubleProperty(false,PropertyName.FlowingTubingPressure, FlowingTubingPressure, value, PocoInstance.FlowingTubingPressure, SetPocoFlowingTubingPressure, 
                                                newValue => { OnFlowingTubingPressureChanging(newValue); }, () => { });
            }
        }

        private void OnFlowingTubingPressureChanging(Nullable<double> value)
        {
            Callemex.Entities.UtilityFunctions.CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Flowing tubing pressure");
        }
        private void SetPocoFlowingTubingPressure(Nullable<double> newValue){ PocoInstance.FlowingTubingPressure = newValue; }

        [DataMemberAttribute()]
        public Nullable<double> CasingPressure
        {
            get
            {
                return GetPropertyValue(PropertyName.CasingPressure, PocoInstance.CasingPressure);
            }
            set
            {
                ValidateNullableDoubleProperty(false,PropertyName.CasingPressure, CasingPressure, value, PocoInstance.CasingPressure, SetPocoCasingPressure, 
                                                newValue => { OnCasingPressureChanging(newValue); }, () => { });
            }
        }

        private void OnCasingPressureChanging(Nullable<double> value)
        {
            Callemex.Entities.UtilityFunctions.CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Casing pressure");
        }
        private void SetPocoCasingPressure(Nullable<double> newValue){ PocoInstance.CasingPressure = newValue; }

        [DataMemberAttribute()]
        public Nullable<double> DifferentialPressure
        {
            get
            {
                return GetPropertyValue(PropertyName.DifferentialPressure, PocoInstance.DifferentialPressure);
            }
            set
            {
                ValidateNullableDoubleProperty(false,PropertyName.DifferentialPressure, DifferentialPressure, value, PocoInstance.DifferentialPressure, SetPocoDifferentialPressure, 
                                                newValue => { OnDifferentialPressureChanging(newValue); }, () => { });
            }
        }

        private void OnDifferentialPressureChanging(Nullable<double> value)
        {
            Callemex.Entities.UtilityFunctions.CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Differential pressure");
        }
        private void SetPocoDifferentialPressure(Nullable<double> newValue){ PocoInstance.DifferentialPressure = newValue; }

        [DataMemberAttribute()]
        public Nullable<double> OilProductionRate
        {
            get
            {
                return GetPropertyValue(PropertyName.OilProductionRate, PocoInstance.OilProductionRate);
            }
            set
            {
                ValidateNullableDoubleProperty(false,PropertyName.OilProductionRate, OilProductionRate, value, PocoInstance.OilProductionRate, SetPocoOilProductionRate, 
                                                newValue => { OnOilProductionRateChanging(newValue); }, () => { });
            }
        }

        private void OnOilProductionRateChanging(Nullable<double> value)
        {
            Callemex.Entities.UtilityFunctions.CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Oil production rate");
        }
        private void SetPocoOilProductionRate(Nullable<double> newValue){ PocoInstance.OilProductionRate = newValue; }

        [DataMemberAttribute()]
        public Nullable<double> GasProductionRate
        {
            get
            {
                return GetPropertyValue(PropertyName.GasProductionRate, PocoInstance.GasProductionRate);
            }
            set
            {
                ValidateNullableDoubleProperty(false,PropertyName.GasProductionRate, GasProductionRate, value, PocoInstance.GasProductionRate, SetPocoGasProductionRate,
                                                newValue => { OnGasProductionRateChanging(newValue); }, () => { });
            }
        }

        private void OnGasProductionRateChanging(Nullable<double> value)
        {
            Callemex.Entities.UtilityFunctions.CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Gas production rate");
        }
        private void SetPocoGasProductionRate(Nullable<double> newValue){ PocoInstance.GasProductionRate = newValue; }

        [DataMemberAttribute()]
        public Nullable<double> WaterProductionRate
        {
            get
            {
                return GetPropertyValue(PropertyName.WaterProductionRate, PocoInstance.WaterProductionRate);
            }
            set
            {
                ValidateNullableDoubleProperty(false,PropertyName.WaterProductionRate, WaterProductionRate, value, PocoInstance.WaterProductionRate, SetPocoWaterProductionRate, 
                                                newValue => { OnWaterProductionRateChanging(newValue); }, () => { });
            }
        }

        private void OnWaterProductionRateChanging(Nullable<double> value)
        {
            Callemex.Entities.UtilityFunctions.CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Water production rate");
        }
        private void SetPocoWaterProductionRate(Nullable<double> newValue){ PocoInstance.WaterProductionRate = newValue; }

        [DataMemberAttribute()]
        public Nullable<double> MeasuredTemperature
        {
            get
            {
                return GetPropertyValue(PropertyName.MeasuredTemperature, PocoInstance.MeasuredTemperature);
            }
            set
            {
                ValidateNullableDoubleProperty(false,PropertyName.MeasuredTemperature, MeasuredTemperature, value, PocoInstance.MeasuredTemperature, SetPocoMeasuredTemperature, 
                                                newValue => { OnMeasuredTemperatureChanging(newValue); }, () => { });
            }
        }

        private void OnMeasuredTemperatureChanging(Nullable<double> value)
        {
            Callemex.Entities.UtilityFunctions.CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Measured temperature");
        }
        private void SetPocoMeasuredTemperature(Nullable<double> newValue){ PocoInstance.MeasuredTemperature = newValue; }

        [DataMemberAttribute()]
        public Nullable<double> ChokeSize
        {
            get
            {
                return GetPropertyValue(PropertyName.ChokeSize, PocoInstance.ChokeSize);
            }
            set
            {
                ValidateNullableDoubleProperty(false,PropertyName.ChokeSize, ChokeSize, value, PocoInstance.ChokeSize, SetPocoChokeSize, 
                                                newValue => { OnChokeSizeChanging(newValue); }, () => { });
            }
        }

        private void OnChokeSizeChanging(Nullable<double> value)
        {
            Callemex.Entities.UtilityFunctions.CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Choke size");
        }
        private void SetPocoChokeSize(Nullable<double> newValue){ PocoInstance.ChokeSize = newValue; }

        [DataMemberAttribute()]
        public string TextBody
        {
            get
            {
                return GetPropertyValue(PropertyName.TextBody, PocoInstance.TextBody);
            }
            set
            {
                ValidateStringProperty(PropertyName.TextBody, TextBody, value, PocoInstance.TextBody, true, 255, false, SetPocoTextBody, newValue => { }, () => { });
            }
        }
        private void SetPocoTextBody(string newValue){ PocoInstance.TextBody = newValue; }

        [DataMemberAttribute()]
        public string Summary
        {
            get
            {
                return GetPropertyValue(PropertyName.Summary, PocoInstance.Summary);
            }
            set
            {
                ValidateStringProperty(PropertyName.Summary, Summary, value, PocoInstance.Summary, true, 255, false, SetPocoSummary, newValue => { }, () => { });
            }
        }
        private void SetPocoSummary(string newValue){ PocoInstance.Summary = newValue; }

        [DataMemberAttribute()]
        public Nullable<int> ProducingReservoirId
        {
            get
            {
                return GetNullableIdValue(PropertyName.ProducingReservoirId, PocoInstance.ProducingReservoirId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.ProducingReservoirId, ProducingReservoirId, value, PocoInstance.ProducingReservoirId, SetPocoProducingReservoirId, newValue => { }, () => { });
            }
        }
        private void SetPocoProducingReservoirId(Nullable<int> newValue){ PocoInstance.ProducingReservoirId = newValue; }

        [DataMemberAttribute()]
        public Nullable<int> CreateById
        {
            get
            {
                return GetNullableIdValue(PropertyName.CreateById, PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.CreateById, CreateById, value, PocoInstance.CreateById, SetPocoCreateById, newValue => { }, () => { });
            }
        }
        private void SetPocoCreateById(Nullable<int> newValue){ PocoInstance.CreateById = newValue; }

        [DataMemberAttribute()]
        public Nullable<System.DateTime> CreateDate
        {
            get
            {
                return GetPropertyValue(PropertyName.CreateDate, PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.CreateDate, CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, newValue => { }, () => { });
            }
        }
        private void SetPocoCreateDate(Nullable<System.DateTime> newValue){ PocoInstance.CreateDate = newValue; }

        [DataMemberAttribute()]
        public Nullable<int> LastModifyById
        {
            get
            {
                return GetNullableIdValue(PropertyName.LastModifyById, PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, newValue => { }, () => { });
            }
        }
        private void SetPocoLastModifyById(Nullable<int> newValue){ PocoInstance.LastModifyById = newValue; }

        [DataMemberAttribute()]
        public Nullable<System.DateTime> LastModifyDate
        {
            get
            {
                return GetPropertyValue(PropertyName.LastModifyDate, PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.LastModifyDate, LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, newValue => { }, () => { });
            }
        }
        private void SetPocoLastModifyDate(Nullable<System.DateTime> newValue){ PocoInstance.LastModifyDate = newValue; }

        public static class PropertyName
        {
    		public const string Id = "Id";    
            public const string ParentIID = "ParentIID";    
            public const string BoreholeId = "BoreholeId";    
            public const string IsCalculated = "IsCalculated";    
            public const string StartDate = "StartDate";    
            public const string EndDate = "EndDate";    
            public const string LoadFormat = "LoadFormat";    
            public const string StartDepth = "StartDepth";    
            public const string EndDepth = "EndDepth";    
            public const string ProducingFieldId = "ProducingFieldId";    
            public const string FormationNameId = "FormationNameId";    
            public const string CompletionPerfId = "CompletionPerfId";    
            public const string ActivityTypeId = "ActivityTypeId";    
            public const string StaticTubingPressure = "StaticTubingPressure";    
            public const string FlowingTubingPressure = "FlowingTubingPressure";    
            public const string CasingPressure = "CasingPressure";    
            public const string DifferentialPressure = "DifferentialPressure";    
            public const string OilProductionRate = "OilProductionRate";    
            public const string GasProductionRate = "GasProductionRate";    
            public const string WaterProductionRate = "WaterProductionRate";    
            public const string MeasuredTemperature = "MeasuredTemperature";    
            public const string ChokeSize = "ChokeSize";    
            public const string TextBody = "TextBody";    
            public const string Summary = "Summary";    
            public const string ProducingReservoirId = "ProducingReservoirId";    
            public const string CreateById = "CreateById";    
            public const string CreateDate = "CreateDate";    
            public const string LastModifyById = "LastModifyById";    
            public const string LastModifyDate = "LastModifyDate";    
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>(){            "BoreholeId",
            "StartDate",
            "EndDate",
            "FormationNameId",
            "ActivityTypeId"});
        }
        #endregion Primitive Properties

        #region Navigation Properties

        public override string EntitySetName
        {
            get
            {
                return "ProductionFlowHistorySet";
            }
        }

        #endregion Navigation Properties
        #region Data Management implementation
        
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var entityList = new List<ICallemexEntity>();
                return entityList;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (this.IsEntityValid)
            {
				string errorMessage = string.Format(CultureInfo.CurrentCulture, 
                        Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler.Invoke(this, new ConstraintException(errorMessage));
            }
        }

        protected override void ClearNavigationProperties()
        {
            
        }
        internal override bool IsNaturalKeyModified()
        {
           
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";      
            if(!ValidateNaturalKey("ProductionFlowHistory.BoreholeId", BoreholeId))
            {
                return false;
            }
            if(!ValidateNaturalKey("ProductionFlowHistory.StartDate", StartDate))
            {
                return false;
            }
            if(!ValidateNaturalKey("ProductionFlowHistory.EndDate", EndDate))
            {
                return false;
            }
            if(!ValidateNaturalKey("ProductionFlowHistory.ActivityTypeId", ActivityTypeId))
            {
                return false;
            }
            return true;
        }

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if( !_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        internal override string GetCompositekeysString()
        {
            var CompositekeyValueString = new StringBuilder();
            string joinString = "";
            CompositekeyValueString.Append(joinString);
			if(BoreholeId.IsNotNull())
            {
				CompositekeyValueString.Append(BoreholeId.ToString(CultureInfo.InvariantCulture));
			}
			joinString= ":";
			CompositekeyValueString.Append(joinString);
			if(StartDate.IsNotNull())
            {
				CompositekeyValueString.Append(StartDate.ToString());
			}
			joinString= ":";
			CompositekeyValueString.Append(joinString);
			if(EndDate.IsNotNull())
            {
				CompositekeyValueString.Append(EndDate.ToString());
			}
			joinString= ":";
			CompositekeyValueString.Append(joinString);
			if(FormationNameId.IsNotNull())
            {
				CompositekeyValueString.Append(FormationNameId.ToString(CultureInfo.InvariantCulture));
			}
			joinString= ":";
			CompositekeyValueString.Append(joinString);
			if(ActivityTypeId.IsNotNull())
            {
				CompositekeyValueString.Append(ActivityTypeId.ToString(CultureInfo.InvariantCulture));
			}
			joinString= ":";
			return CompositekeyValueString.ToString();
        }	
        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>(
                      new List<string>() {
                           PropertyName.BoreholeId,
                           PropertyName.StartDate,
                           PropertyName.EndDate,
                           PropertyName.FormationNameId,
                           PropertyName.ActivityTypeId
                  });
            }
        }

         private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>()
         {
        { "BoreholeId", true },
        { "StartDate", true },
        { "EndDate", true },
        { "FormationNameId", false },
        { "ActivityTypeId", true }};

        internal override string EntityQueryTableName
        {
            get { return "T_ProdFlowHist"; }
        }

        internal override string EntityQueryOracleTableName
        {
            get { return "T_PRODFLOWHIST"; }
        }
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>()
        {
			{ "Id", "ID" },
			{ "Summary", "Summary" },
			{ "TextBody", "TextBody" },
			{ "ChokeSize", "ChokeSize" },
			{ "MeasuredTemperature", "MeasuredTemp" },
			{ "WaterProductionRate", "WaterProdRate" },
			{ "GasProductionRate", "GasProdRate" },
			{ "OilProductionRate", "OilProdRate" },
			{ "DifferentialPressure", "DifferentialPress" },
			{ "CasingPressure", "CasingPress" },
			{ "FlowingTubingPressure", "FlowingTubingPress" },
			{ "StaticTubingPressure", "StaticTubingPress" },
			{ "ActivityTypeId", "ActivityTypeID" },
			{ "CompletionPerfId", "BHECompPerfID" },
			{ "FormationNameId", "FormationNameID" },
			{ "ProducingFieldId", "ProducingFieldID" },
			{ "EndDepth", "EndDepth" },
			{ "StartDepth", "StartDepth" },
			{ "LoadFormat", "LoadFormat" },
			{ "EndDate", "EventDateEnd" },
			{ "StartDate", "EventDateBegin" },
			{ "IsCalculated", "IsCalc" },
			{ "BoreholeId", "ParentID" },
			{ "ParentIID", "ParentIID" },
			{ "ProducingReservoirId", "ProducingReservoirID" },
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
            return (from d in entities select d as ProductionFlowHistory).ToList().AsDataReader();
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if(entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }
            
            List<int> entityIds = entities.Select(e => e.Id).ToList();
            var newEntities = pocoContext.ProductionFlowHistorySet.AsNoTracking().WhereIn(e => e.Id, entityIds);
            var newEntityDictionary = newEntities.ToDictionary(e => e.Id);
            var entityIdsFromDB = newEntities.Select(e => e.Id).ToList();
            
            foreach(ProductionFlowHistory entity in entities)
            {
                if(IdDoesNotExistsInDatabase(entityIdsFromDB, entity))
                {
                    // Deleted by other users.
                    continue;
                }
                else
                {
                    var dbEntity = newEntityDictionary[entity.Id];
                    entity.StopTracking();
                    entity.BulkActions |= BulkActionFlags.BulkLoad;
                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dbEntity);
					//Remove the modified navigation properties from ModifiedList.
					entity.RemoveModifiedNavigationPropertyFromModifiedList();
                    entity.StartTracking();  
                }
            }
        }

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }

        
        #endregion Data Management implementation

        
        internal void ValidateEntity()
        {
			OnStaticTubingPressureChanging(StaticTubingPressure);
			OnFlowingTubingPressureChanging(FlowingTubingPressure);
			OnCasingPressureChanging(CasingPressure);
			OnDifferentialPressureChanging(DifferentialPressure);
			OnOilProductionRateChanging(OilProductionRate);
			OnGasProductionRateChanging(GasProductionRate);
			OnWaterProductionRateChanging(WaterProductionRate);
			OnMeasuredTemperatureChanging(MeasuredTemperature);
			OnChokeSizeChanging(ChokeSize);
		}
    }
}
