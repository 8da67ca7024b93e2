using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;
using System.Data.Common;
using Callemex.Data;
using Callemex.Data.Objects;
using Callemex.Entities.Files;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using Callemex.Entities.Properties;
using Callemex.Entities.UtilityFunctions;
using System.CodeDom.Compiler;
using System.Globalization;
using POCO = GARRALIN.Kingdom.POCO;

namespace Callemex.Entities
{
    [DataContractAttribute(IsReference=true)]
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [KnownType(typeof(Borehole))]
    [KnownType(typeof(CompanyName))]
    [KnownType(typeof(MudType))]
    [TableGuidAttribute("{70A00511-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A00511-1D5F-11D1-8BD2-006008A4FABF}")]
    public class DrillMudReport
        : CallemexEntity, ICallemexEntityWithStartEndDepth, IEntityAudit, ICallemexEntityWithNullableStartEndDate, IEntityWithAuditUserInfo
    {
        #region Factory Method
    
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId) {
            return new SelectedKingdomQueryable<DrillMudReport, POCO.DrillMudReport, TResult>(kingdomQueryable as IKingdomQueryable<DrillMudReport>, originalExpression as Expression<Func<DrillMudReport, TResult>>, currentAuthorId);
        }
    
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<DrillMudReport, TEntity>> expression = null;
            return new SelectedKingdomQueryable<DrillMudReport, POCO.DrillMudReport, TEntity>(kingdomQueryable as IKingdomQueryable<DrillMudReport>, expression, currentAuthorId);
        }
    
        #endregion
    
        #region Constructors
    
        internal POCO.DrillMudReport PocoInstance;

        private void InitializeNewEntity()
        {
            PocoInstance = new POCO.DrillMudReport();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.None);
            #region Initialize Associations / Custom Code
            #endregion
        }
    
        public DrillMudReport()
            : base()
        {
            InitializeNewEntity();
            #region Default Constructor Method
            #endregion
        }

        internal DrillMudReport(POCO.DrillMudReport poco)
            : base()
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
    
            #region Internal Constructor Method
            #endregion
        }    
    
        public DrillMudReport(CRUDOption option): base()
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        #endregion

        #region CallemexEntity Implementation
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }
        #endregion

        #region Primitive Properties

        [DataMemberAttribute()]
        public int BoreholeId
        {
            get
            {
                return GetPropertyValue<int>("BoreholeId", PocoInstance.BoreholeId);
            }
            set
            {
                _dbCompositeKeysString = null;
                #region Set Validations
                #endregion
                ValidateIntReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, (newValue) => PocoInstance.BoreholeId = newValue, newValue =>{}, () => { }, newValue => ResetBorehole(newValue));
            }
        }

        private void ResetBorehole(int newValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (Borehole != null && Borehole.Id != newValue)
            {
                if (Borehole.Id > 0 || !newValue.IsNull())
                {
                    Borehole = null;
                }
            }
        }

        [DataMemberAttribute()]
        public Nullable<double> StartDepth
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("StartDepth", PocoInstance.StartDepth);
            }
            set
            {
                _dbCompositeKeysString = null;
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "StartDepth", StartDepth, value, PocoInstance.StartDepth, (newValue) => PocoInstance.StartDepth = newValue, newValue => OnStartDepthChanging(newValue), () => { });
            }
        }
        private void OnStartDepthChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Start depth");
        }

        [DataMemberAttribute()]
        public Nullable<double> EndDepth
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("EndDepth", PocoInstance.EndDepth);
            }
            set
            {
                _dbCompositeKeysString = null;
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "EndDepth", EndDepth, value, PocoInstance.EndDepth, (newValue) => PocoInstance.EndDepth = newValue, newValue => OnEndDepthChanging(newValue), () => { });
            }
        }
        private void OnEndDepthChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "End depth");
        }

        [DataMemberAttribute()]
        public Nullable<int> CompanyNameId
        {
            get
            {
                return GetNullableIdValue("CompanyNameId", PocoInstance.CompanyNameId);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableIntReferenceIdProperty("CompanyNameId", CompanyNameId, value, PocoInstance.CompanyNameId, (newValue) => PocoInstance.CompanyNameId = newValue, newValue =>{}, () => {}, newValue => ResetCompanyName(newValue));
            }
        }

        private void ResetCompanyName(Nullable<int> newValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (CompanyName != null && CompanyName.Id != newValue)
            {
                if (CompanyName.Id > 0 || !newValue.IsNull())
                {
                    CompanyName = null;
                }
            }
        }

        [DataMemberAttribute()]
        public Nullable<int> MudTypeId
        {
            get
            {
                return GetNullableIdValue("MudTypeId", PocoInstance.MudTypeId);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableIntReferenceIdProperty("MudTypeId", MudTypeId, value, PocoInstance.MudTypeId, (newValue) => PocoInstance.MudTypeId = newValue, newValue =>{}, () => {}, newValue => ResetMudType(newValue));
            }
        }

        private void ResetMudType(Nullable<int> newValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (MudType != null && MudType.Id != newValue)
            {
                if (MudType.Id > 0 || !newValue.IsNull())
                {
                    MudType = null;
                }
            }
        }

        [DataMemberAttribute()]
        public Nullable<double> TotalCirculationVolume
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("TotalCirculationVolume", PocoInstance.TotalCirculationVolume);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "TotalCirculationVolume", TotalCirculationVolume, value, PocoInstance.TotalCirculationVolume, (newValue) => PocoInstance.TotalCirculationVolume = newValue, newValue => OnTotalCirculationVolumeChanging(newValue), () => { });
            }
        }
        private void OnTotalCirculationVolumeChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Total circulation volume");
        }

        [DataMemberAttribute()]
        public Nullable<double> CirculationPressure
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("CirculationPressure", PocoInstance.CirculationPressure);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "CirculationPressure", CirculationPressure, value, PocoInstance.CirculationPressure, (newValue) => PocoInstance.CirculationPressure = newValue, newValue => OnCirculationPressureChanging(newValue), () => { });
            }
        }
        private void OnCirculationPressureChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Circulation pressure");
        }

        [DataMemberAttribute()]
        public Nullable<double> BottomUpTime
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("BottomUpTime", PocoInstance.BottomUpTime);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "BottomUpTime", BottomUpTime, value, PocoInstance.BottomUpTime, (newValue) => PocoInstance.BottomUpTime = newValue, newValue => OnBottomUpTimeChanging(newValue), () => { });
            }
        }
        private void OnBottomUpTimeChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Bottom up time");
        }

        [DataMemberAttribute()]
        public Nullable<double> MudTankTime
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("MudTankTime", PocoInstance.MudTankTime);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "MudTankTime", MudTankTime, value, PocoInstance.MudTankTime, (newValue) => PocoInstance.MudTankTime = newValue, newValue => OnMudTankTimeChanging(newValue), () => { });
            }
        }
        private void OnMudTankTimeChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Mud tank time");
        }

        [DataMemberAttribute()]
        public Nullable<double> MudWeight
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("MudWeight", PocoInstance.MudWeight);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "MudWeight", MudWeight, value, PocoInstance.MudWeight, (newValue) => PocoInstance.MudWeight = newValue, newValue => OnMudWeightChanging(newValue), () => { });
            }
        }
        private void OnMudWeightChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Mud weight");
        }

        [DataMemberAttribute()]
        public Nullable<double> MudGradient
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("MudGradient", PocoInstance.MudGradient);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "MudGradient", MudGradient, value, PocoInstance.MudGradient, (newValue) => PocoInstance.MudGradient = newValue, newValue => OnMudGradientChanging(newValue), () => { });
            }
        }
        private void OnMudGradientChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Mud gradient");
        }

        [DataMemberAttribute()]
        public Nullable<double> VolumeInHole
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("VolumeInHole", PocoInstance.VolumeInHole);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "VolumeInHole", VolumeInHole, value, PocoInstance.VolumeInHole, (newValue) => PocoInstance.VolumeInHole = newValue, newValue => OnVolumeInHoleChanging(newValue), () => { });
            }
        }
        private void OnVolumeInHoleChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Volume in hole");
        }

        [DataMemberAttribute()]
        public Nullable<double> VolumeInPit
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("VolumeInPit", PocoInstance.VolumeInPit);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "VolumeInPit", VolumeInPit, value, PocoInstance.VolumeInPit, (newValue) => PocoInstance.VolumeInPit = newValue, newValue => OnVolumeInPitChanging(newValue), () => { });
            }
        }
        private void OnVolumeInPitChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Volume in pit");
        }

        [DataMemberAttribute()]
        public Nullable<double> WaterLoss
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("WaterLoss", PocoInstance.WaterLoss);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "WaterLoss", WaterLoss, value, PocoInstance.WaterLoss, (newValue) => PocoInstance.WaterLoss = newValue, newValue => OnWaterLossChanging(newValue), () => { });
            }
        }
        private void OnWaterLossChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Water loss");
        }

        [DataMemberAttribute()]
        public Nullable<double> FunnelViscosity
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("FunnelViscosity", PocoInstance.FunnelViscosity);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "FunnelViscosity", FunnelViscosity, value, PocoInstance.FunnelViscosity, (newValue) => PocoInstance.FunnelViscosity = newValue, newValue => OnFunnelViscosityChanging(newValue), () => { });
            }
        }
        private void OnFunnelViscosityChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Funnel viscosity");
        }

        [DataMemberAttribute()]
        public Nullable<double> PlasticViscosity
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("PlasticViscosity", PocoInstance.PlasticViscosity);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "PlasticViscosity", PlasticViscosity, value, PocoInstance.PlasticViscosity, (newValue) => PocoInstance.PlasticViscosity = newValue, newValue => OnPlasticViscosityChanging(newValue), () => { });
            }
        }
        private void OnPlasticViscosityChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Plastic viscosity");
        }

        [DataMemberAttribute()]
        public Nullable<double> GelStrength10Minutes
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("GelStrength10Minutes", PocoInstance.GelStrength10Minutes);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "GelStrength10Minutes", GelStrength10Minutes, value, PocoInstance.GelStrength10Minutes, (newValue) => PocoInstance.GelStrength10Minutes = newValue, newValue => OnGelStrength10MinutesChanging(newValue), () => { });
            }
        }
        private void OnGelStrength10MinutesChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Gel strength 10 minutes");
        }

        [DataMemberAttribute()]
        public Nullable<double> GelStrength10Seconds
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("GelStrength10Seconds", PocoInstance.GelStrength10Seconds);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "GelStrength10Seconds", GelStrength10Seconds, value, PocoInstance.GelStrength10Seconds, (newValue) => PocoInstance.GelStrength10Seconds = newValue, newValue => OnGelStrength10SecondsChanging(newValue), () => { });
            }
        }
        private void OnGelStrength10SecondsChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Gel strength 10 seconds");
        }

        [DataMemberAttribute()]
        public Nullable<double> PhValue
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("PhValue", PocoInstance.PhValue);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "PhValue", PhValue, value, PocoInstance.PhValue, (newValue) => PocoInstance.PhValue = newValue, newValue => OnPhValueChanging(newValue), () => { });
            }
        }
        private void OnPhValueChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Ph value");
        }

        [DataMemberAttribute()]
        public Nullable<double> FiltrateAlkalinity
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("FiltrateAlkalinity", PocoInstance.FiltrateAlkalinity);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "FiltrateAlkalinity", FiltrateAlkalinity, value, PocoInstance.FiltrateAlkalinity, (newValue) => PocoInstance.FiltrateAlkalinity = newValue, newValue => OnFiltrateAlkalinityChanging(newValue), () => { });
            }
        }
        private void OnFiltrateAlkalinityChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Filtrate alkalinity");
        }

        [DataMemberAttribute()]
        public Nullable<double> Chlorides
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("Chlorides", PocoInstance.Chlorides);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "Chlorides", Chlorides, value, PocoInstance.Chlorides, (newValue) => PocoInstance.Chlorides = newValue, newValue => OnChloridesChanging(newValue), () => { });
            }
        }
        private void OnChloridesChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Chlorides");
        }

        [DataMemberAttribute()]
        public Nullable<double> Calcium
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("Calcium", PocoInstance.Calcium);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "Calcium", Calcium, value, PocoInstance.Calcium, (newValue) => PocoInstance.Calcium = newValue, newValue => OnCalciumChanging(newValue), () => { });
            }
        }
        private void OnCalciumChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Calcium");
        }

        [DataMemberAttribute()]
        public Nullable<double> SandPercent
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("SandPercent", PocoInstance.SandPercent);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "SandPercent", SandPercent, value, PocoInstance.SandPercent, (newValue) => PocoInstance.SandPercent = newValue, newValue => OnSandPercentChanging(newValue), () => { });
            }
        }
        private void OnSandPercentChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Sand percent");
        }

        [DataMemberAttribute()]
        public Nullable<double> SolidPercent
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("SolidPercent", PocoInstance.SolidPercent);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "SolidPercent", SolidPercent, value, PocoInstance.SolidPercent, (newValue) => PocoInstance.SolidPercent = newValue, newValue => OnSolidPercentChanging(newValue), () => { });
            }
        }
        private void OnSolidPercentChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Solid percent");
        }

        [DataMemberAttribute()]
        public Nullable<double> OilPercent
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("OilPercent", PocoInstance.OilPercent);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "OilPercent", OilPercent, value, PocoInstance.OilPercent, (newValue) => PocoInstance.OilPercent = newValue, newValue => OnOilPercentChanging(newValue), () => { });
            }
        }
        private void OnOilPercentChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Oil percent");
        }

        [DataMemberAttribute()]
        public Nullable<double> ResistivityMudBht
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("ResistivityMudBht", PocoInstance.ResistivityMudBht);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "ResistivityMudBht", ResistivityMudBht, value, PocoInstance.ResistivityMudBht, (newValue) => PocoInstance.ResistivityMudBht = newValue, newValue => OnResistivityMudBhtChanging(newValue), () => { });
            }
        }
        private void OnResistivityMudBhtChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Resistivity mud bht");
        }

        [DataMemberAttribute()]
        public Nullable<double> ResistivityMudFiltrate
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("ResistivityMudFiltrate", PocoInstance.ResistivityMudFiltrate);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "ResistivityMudFiltrate", ResistivityMudFiltrate, value, PocoInstance.ResistivityMudFiltrate, (newValue) => PocoInstance.ResistivityMudFiltrate = newValue, newValue => OnResistivityMudFiltrateChanging(newValue), () => { });
            }
        }
        private void OnResistivityMudFiltrateChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Resistivity mud filtrate");
        }

        [DataMemberAttribute()]
        public Nullable<double> MudFiltrateTemperature
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("MudFiltrateTemperature", PocoInstance.MudFiltrateTemperature);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "MudFiltrateTemperature", MudFiltrateTemperature, value, PocoInstance.MudFiltrateTemperature, (newValue) => PocoInstance.MudFiltrateTemperature = newValue, newValue => OnMudFiltrateTemperatureChanging(newValue), () => { });
            }
        }
        private void OnMudFiltrateTemperatureChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Mud filtrate temperature");
        }

        [DataMemberAttribute()]
        public Nullable<double> YieldPoint
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("YieldPoint", PocoInstance.YieldPoint);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "YieldPoint", YieldPoint, value, PocoInstance.YieldPoint, (newValue) => PocoInstance.YieldPoint = newValue, newValue => OnYieldPointChanging(newValue), () => { });
            }
        }
        private void OnYieldPointChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Yield point");
        }

        [DataMemberAttribute()]
        public Nullable<double> MudCakeThickness
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("MudCakeThickness", PocoInstance.MudCakeThickness);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "MudCakeThickness", MudCakeThickness, value, PocoInstance.MudCakeThickness, (newValue) => PocoInstance.MudCakeThickness = newValue, newValue => OnMudCakeThicknessChanging(newValue), () => { });
            }
        }
        private void OnMudCakeThicknessChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Mud cake thickness");
        }

        [DataMemberAttribute()]
        public Nullable<double> WaterPercent
        {
            get
            {
                return GetPropertyValue<Nullable<double>>("WaterPercent", PocoInstance.WaterPercent);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateNullableDoubleProperty(false, "WaterPercent", WaterPercent, value, PocoInstance.WaterPercent, (newValue) => PocoInstance.WaterPercent = newValue, newValue => OnWaterPercentChanging(newValue), () => { });
            }
        }
        private void OnWaterPercentChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Water percent");
        }

        [DataMemberAttribute()]
        public String Comments
        {
            get
            {
                return GetPropertyValue<String>("Comments", PocoInstance.Comments);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateStringProperty("Comments", Comments, value, PocoInstance.Comments, true, 255, false, (newValue) => PocoInstance.Comments = newValue, newValue =>{}, () => { });
            }
        }

        [DataMemberAttribute()]
        public Nullable<DateTime> StartDate
        {
            get
            {
                return GetPropertyValue(("StartDate"), PocoInstance.StartDate);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateDateTimeProperty("StartDate", StartDate, value, PocoInstance.StartDate, (newValue) => PocoInstance.StartDate = newValue, newValue =>{}, () => { });
            }
        }

        [DataMemberAttribute()]
        public Nullable<DateTime> EndDate
        {
            get
            {
                return GetPropertyValue(("EndDate"), PocoInstance.EndDate);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateDateTimeProperty("EndDate", EndDate, value, PocoInstance.EndDate, (newValue) => PocoInstance.EndDate = newValue, newValue =>{}, () => { });
            }
        }

        [DataMemberAttribute()]
        public String Summary
        {
            get
            {
                return GetPropertyValue<String>("Summary", PocoInstance.Summary);
            }
            set
            {
                #region Set Validations
                #endregion
                ValidateStringProperty("Summary", Summary, value, PocoInstance.Summary, true, 255, false, (newValue) => PocoInstance.Summary = newValue, newValue =>{}, () => { });
            }
        }

        [DataMemberAttribute()]
        public Nullable<int> CreateById
        {
            get
            {
                return GetNullableIdValue("CreateById", PocoInstance.CreateById);
            }
            internal set
            {
                #region Set Validations
                #endregion
                ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, (newValue) => PocoInstance.CreateById = newValue, newValue =>{}, () => { });
            }
        }

        [DataMemberAttribute()]
        public Nullable<DateTime> CreateDate
        {
            get
            {
                return GetPropertyValue(("CreateDate"), PocoInstance.CreateDate);
            }
            internal set
            {
                #region Set Validations
                #endregion
                ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, (newValue) => PocoInstance.CreateDate = newValue, newValue =>{}, () => { });
            }
        }

        [DataMemberAttribute()]
        public Nullable<int> LastModifyById
        {
            get
            {
                return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);
            }
            internal set
            {
                #region Set Validations
                #endregion
                ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, (newValue) => PocoInstance.LastModifyById = newValue, newValue =>{}, () => { });
            }
        }

        [DataMemberAttribute()]
        public Nullable<DateTime> LastModifyDate
        {
            get
            {
                return GetPropertyValue(("LastModifyDate"), PocoInstance.LastModifyDate);
            }
            internal set
            {
                #region Set Validations
                #endregion
                ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, (newValue) => PocoInstance.LastModifyDate = newValue, newValue =>{}, () => { });
            }
        }

        #endregion

        #region Navigation Properties
        private Borehole _borehole;
        [DataMemberAttribute()]
        public Borehole Borehole
        {
            get
            {
                if (_borehole == null && PocoInstance.Borehole != null) 
                {
                    _borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }
                return _borehole;
            }
            set
            {
                if (!ReferenceEquals(Borehole, value) || value == null) 
                {
                    var previousValue = _borehole;
                    _borehole = value;
                      PocoInstance.Borehole = value == null ? null : value.PocoInstance;
                    FixupBorehole(previousValue);
                    OnNavigationPropertyChanged("Borehole");
                }
            }
        }

        private CompanyName _companyName;
        [DataMemberAttribute()]
        public CompanyName CompanyName
        {
            get
            {
                if (_companyName == null && PocoInstance.CompanyName != null) 
                {
                    _companyName = PocoInstance.CompanyName.GetOrCreateEntity<CompanyName>();
                }
                return _companyName;
            }
            set
            {
                if (!ReferenceEquals(CompanyName, value) || value == null) 
                {
                    var previousValue = _companyName;
                    _companyName = value;
                      PocoInstance.CompanyName = value == null ? null : value.PocoInstanceCompanyName;
                    FixupCompanyName(previousValue);
                    OnNavigationPropertyChanged("CompanyName");
                }
            }
        }

        private MudType _mudType;
        [DataMemberAttribute()]
        public MudType MudType
        {
            get
            {
                if (_mudType == null && PocoInstance.MudType != null) 
                {
                    _mudType = PocoInstance.MudType.GetOrCreateEntity<MudType>();
                }
                return _mudType;
            }
            set
            {
                if (!ReferenceEquals(MudType, value) || value == null) 
                {
                    var previousValue = _mudType;
                    _mudType = value;
                      PocoInstance.MudType = value == null ? null : value.PocoInstanceMudType;
                    FixupMudType(previousValue);
                    OnNavigationPropertyChanged("MudType");
                }
            }
        }

        #endregion

        #region EntityCollection Helpers
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null) 
            {
                return new Collection<CallemexEntity>();
            }
            var entities = new Collection<CallemexEntity>();
            foreach (int id in ids) 
            {
                entities.Add(CreateEntityAsDeleted(id));
            }
            return entities;
        }

        internal static DrillMudReport CreateEntityAsDeleted(int id)
        {
            var entity = new DrillMudReport { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }
        
        #endregion

        #region ICallemexEntity Implementation
        public override string EntitySetName => "DrillMudReportSet";
        #endregion

        #region IEntity Implementation

        ///<summary>
        /// Returns all the ICallemexEntities which is a navigational collection, navigation property, navigational association
        ///</summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var tempList = new List<ICallemexEntity>();
                if (Borehole.IsNotNull())
                {
                    tempList.Add(Borehole);
                }
                if (CompanyName.IsNotNull())
                {
                    tempList.Add(CompanyName);
                }
                if (MudType.IsNotNull())
                {
                    tempList.Add(MudType);
                }
                return tempList;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid) 
            {
                var errorMessage = string.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler.Invoke(this, new ConstraintException(errorMessage));
            }
        }

        protected override void ClearNavigationProperties()
        {
            Borehole = null;
            CompanyName = null;
            MudType = null;
        }
        #endregion

        #region Association Fixup
    
        private void FixupBorehole(Borehole previousValue)
        {
            if (IsDeserializing) 
            {
                return;
            }
            if (previousValue != null)
            {
                previousValue.DrillMudReports.Remove(this);
            }
    
            if (Borehole != null)
            {
                Borehole.DrillMudReports.Add(this);
                BoreholeId = Borehole.Id;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Borehole")
                    && (ChangeTracker.OriginalValues["Borehole"] == Borehole))
                {
                    ChangeTracker.OriginalValues.Remove("Borehole");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Borehole", previousValue);
                }
                if (Borehole != null && !Borehole.ChangeTracker.ChangeTrackingEnabled)
                {
                    Borehole.StartTracking();
                }
            }            
        }
    
        private void FixupCompanyName(CompanyName previousValue, bool skipKeys = false)
        {
            if (IsDeserializing) 
            {
                return;
            }
            if (previousValue != null)
            {
                previousValue.DrillMudReports.Remove(this);
            }
    
            if (CompanyName != null)
            {
                CompanyName.DrillMudReports.Add(this);
                CompanyNameId = CompanyName.Id;
            }
            else if (!skipKeys)
            {
                CompanyNameId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CompanyName")
                    && (ChangeTracker.OriginalValues["CompanyName"] == CompanyName))
                {
                    ChangeTracker.OriginalValues.Remove("CompanyName");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CompanyName", previousValue);
                }
                if (CompanyName != null && !CompanyName.ChangeTracker.ChangeTrackingEnabled)
                {
                    CompanyName.StartTracking();
                }
            }            
        }
    
        private void FixupMudType(MudType previousValue, bool skipKeys = false)
        {
            if (IsDeserializing) 
            {
                return;
            }
            if (previousValue != null)
            {
                previousValue.DrillMudReports.Remove(this);
            }
    
            if (MudType != null)
            {
                MudType.DrillMudReports.Add(this);
                MudTypeId = MudType.Id;
            }
            else if (!skipKeys)
            {
                MudTypeId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("MudType")
                    && (ChangeTracker.OriginalValues["MudType"] == MudType))
                {
                    ChangeTracker.OriginalValues.Remove("MudType");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("MudType", previousValue);
                }
                if (MudType != null && !MudType.ChangeTracker.ChangeTrackingEnabled)
                {
                    MudType.StartTracking();
                }
            }            
        }

        #endregion

        #region Composite Keys

        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));

        }


        static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool> 
        {
            {"BoreholeId",true},
            {"StartDepth",false},
            {"EndDepth",false}
        };

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
            if(!CheckStartAndEndDepthCannotBothBeNull("DrillMudReport",StartDepth,EndDepth))
                return false;
            if (!ValidateNaturalKey("DrillMudReport.BoreholeId",BoreholeId))
                return false;
    
            return true;
        }

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        public static class PropertyName
        {
            public const string Id = "Id";
            public const string BoreholeId = "BoreholeId";
            public const string StartDepth = "StartDepth";
            public const string EndDepth = "EndDepth";
            public const string CompanyNameId = "CompanyNameId";
            public const string MudTypeId = "MudTypeId";
            public const string TotalCirculationVolume = "TotalCirculationVolume";
            public const string CirculationPressure = "CirculationPressure";
            public const string BottomUpTime = "BottomUpTime";
            public const string MudTankTime = "MudTankTime";
            public const string MudWeight = "MudWeight";
            public const string MudGradient = "MudGradient";
            public const string VolumeInHole = "VolumeInHole";
            public const string VolumeInPit = "VolumeInPit";
            public const string WaterLoss = "WaterLoss";
            public const string FunnelViscosity = "FunnelViscosity";
            public const string PlasticViscosity = "PlasticViscosity";
            public const string GelStrength10Minutes = "GelStrength10Minutes";
            public const string GelStrength10Seconds = "GelStrength10Seconds";
            public const string PhValue = "PhValue";
            public const string FiltrateAlkalinity = "FiltrateAlkalinity";
            public const string Chlorides = "Chlorides";
            public const string Calcium = "Calcium";
            public const string SandPercent = "SandPercent";
            public const string SolidPercent = "SolidPercent";
            public const string OilPercent = "OilPercent";
            public const string ResistivityMudBht = "ResistivityMudBht";
            public const string ResistivityMudFiltrate = "ResistivityMudFiltrate";
            public const string MudFiltrateTemperature = "MudFiltrateTemperature";
            public const string YieldPoint = "YieldPoint";
            public const string MudCakeThickness = "MudCakeThickness";
            public const string WaterPercent = "WaterPercent";
            public const string Comments = "Comments";
            public const string StartDate = "StartDate";
            public const string EndDate = "EndDate";
            public const string Summary = "Summary";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";

            public static Collection<string> NaturalKeyPropertyNames = new Collection<string> { 
    BoreholeId,
    StartDepth,
    EndDepth};
        }

        internal override string GetCompositekeysString()
        {
            var returnValue = new StringBuilder();
            string appendKey = "";
            returnValue.Append(appendKey);
            if (BoreholeId.IsNotNull())
            {
                returnValue.Append(BoreholeId.ToString(CultureInfo.InvariantCulture));
            }
            appendKey = ":";
            returnValue.Append(appendKey);
            if (StartDepth.IsNotNull())
            {
                returnValue.Append(StartDepth.GetValueOrDefault().ToString("0.##", CultureInfo.InvariantCulture));
            }
            appendKey = ":";
            returnValue.Append(appendKey);
            if (EndDepth.IsNotNull())
            {
                returnValue.Append(EndDepth.GetValueOrDefault().ToString("0.##", CultureInfo.InvariantCulture));
            }
            appendKey = ":";
            return returnValue.ToString();
        }


        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>(new List<string>
                    {
                        PropertyName.BoreholeId, 
                        PropertyName.StartDepth, 
                        PropertyName.EndDepth});
            }
        }

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }
    
        #endregion
    
        #region EntityToDataReaderHelper

        /// <summary>
        /// The table name used for select, update and where syntax
        /// </summary>
        internal override string EntityQueryTableName { get { return "T_BHEDrillMudReport"; } }

        /// <summary>
        /// The upper case table name for Oracle 
        /// This table syntax is used for only creating the temp table, no need these for "MERGE, INSERT, where, CASE" of the query syntax, because those are generic for entities
        /// </summary>
        internal override string EntityQueryOracleTableName { get { return "T_BHEDRILLMUDREPORT"; } }

        /// <summary>
        /// dBAttributeName Name as Key and dataBase Column Name as Value
        /// </summary>
        static readonly Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
        {
            {"Comments","TextBody"},{"MudCakeThickness","MudCakeThick"},{"MudFiltrateTemperature","MudRmfTemp"},{"ResistivityMudFiltrate","MudRmf"},{"ResistivityMudBht","MudRmBht"},
            {"SolidPercent","SolidsPercent"},{"FiltrateAlkalinity","FiltrateAlk"},{"GelStrength10Seconds","GelStrength10sec"},{"GelStrength10Minutes","GelStrength10min"},{"CirculationPressure","CircPressure"},
            {"TotalCirculationVolume","TotalVolCirc"},{"MudTypeId","MudTypeID"},{"CompanyNameId","CompanyID"},{"BoreholeId","BoreholeID"},{"Id","ID"},
            {"Summary","Summary"},{"EndDate","EventDateEnd"},{"StartDate","EventDateBegin"},{"WaterPercent","WaterPercent"},{"YieldPoint","YieldPoint"},
            {"OilPercent","OilPercent"},{"SandPercent","SandPercent"},{"Calcium","Calcium"},{"Chlorides","Chlorides"},{"PhValue","PhValue"},
            {"PlasticViscosity","PlasticViscosity"},{"FunnelViscosity","FunnelViscosity"},{"WaterLoss","WaterLoss"},{"VolumeInPit","VolumeInPit"},{"VolumeInHole","VolumeInHole"},
            {"MudGradient","MudGradient"},{"MudWeight","MudWeight"},{"MudTankTime","MudTankTime"},{"BottomUpTime","BottomUpTime"},{"EndDepth","EndDepth"},
            {"StartDepth","StartDepth"},{"CreateById","CreateByID"},{"CreateDate","CreateDate"},{"LastModifyById","LastModifyByID"},{"LastModifyDate","LastModifyDate"},
        };


        /// <summary>
        /// Property name as Key and database Column Name as Value
        /// </summary>
        internal override Dictionary<string, string> DBAttributeColumnPairs { get { return _dBAttributeColumnPairs; } }

        /// <summary>
        /// Create a DataReader with entities
        /// </summary>
        /// <param name="entities">Entities that are Dirty for create datareader</param>
        /// <returns>DataReader</returns>
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return (from e in entities select e as DrillMudReport).ToList().AsDataReader();
        }

        #endregion
  
        #region Entity helper method
        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("Borehole"))
            {
                ChangeTracker.OriginalValues.Remove("Borehole");
            }
        
            if (ChangeTracker.OriginalValues.ContainsKey("CompanyName"))
            {
                ChangeTracker.OriginalValues.Remove("CompanyName");
            }
        
            if (ChangeTracker.OriginalValues.ContainsKey("MudType"))
            {
                ChangeTracker.OriginalValues.Remove("MudType");
            }
        }
    
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }
            var ids = entities.Select(e => e.Id).ToList();
            var dbEntities = pocoContext.DrillMudReportSet.AsNoTracking().WhereIn(e => e.Id, ids);
            var dbEntitiesDictionary = dbEntities.ToDictionary(e => e.Id, e => e);
            var dbIdsArray = dbEntities.Select(e => e.Id).ToList();
            foreach (DrillMudReport entity in entities)
            {
                if (IdDoesNotExistsInDatabase(dbIdsArray, entity))
                {
                    continue;
                }
                var dbEntity = dbEntitiesDictionary[entity.Id];
                entity.StopTracking();
                entity.BulkActions |= BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dbEntity);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
            }
        }
        #endregion

        #region POCO Helper

        /// <summary>
        /// This Method is for Bulk Operations , it runs the Kingdom Poco Validations for Entities 
        /// </summary>
        internal void ValidateEntity()
        {
            OnStartDepthChanging(StartDepth);
            OnEndDepthChanging(EndDepth);
            OnTotalCirculationVolumeChanging(TotalCirculationVolume);
            OnCirculationPressureChanging(CirculationPressure);
            OnBottomUpTimeChanging(BottomUpTime);
            OnMudTankTimeChanging(MudTankTime);
            OnMudWeightChanging(MudWeight);
            OnMudGradientChanging(MudGradient);
            OnVolumeInHoleChanging(VolumeInHole);
            OnVolumeInPitChanging(VolumeInPit);
            OnWaterLossChanging(WaterLoss);
            OnFunnelViscosityChanging(FunnelViscosity);
            OnPlasticViscosityChanging(PlasticViscosity);
            OnGelStrength10MinutesChanging(GelStrength10Minutes);
            OnGelStrength10SecondsChanging(GelStrength10Seconds);
            OnPhValueChanging(PhValue);
            OnFiltrateAlkalinityChanging(FiltrateAlkalinity);
            OnChloridesChanging(Chlorides);
            OnCalciumChanging(Calcium);
            OnSandPercentChanging(SandPercent);
            OnSolidPercentChanging(SolidPercent);
            OnOilPercentChanging(OilPercent);
            OnResistivityMudBhtChanging(ResistivityMudBht);
            OnResistivityMudFiltrateChanging(ResistivityMudFiltrate);
            OnMudFiltrateTemperatureChanging(MudFiltrateTemperature);
            OnYieldPointChanging(YieldPoint);
            OnMudCakeThicknessChanging(MudCakeThickness);
            OnWaterPercentChanging(WaterPercent);
        }

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }
        #endregion
    }
    

}
