#pragma warning disable 1591

namespace Callemex.Entities.Data
{
    internal partial class KingdomContextMemory : Callemex.Data.Objects.MemoryObjectContext, IKingdomContext
    {
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="TProductionVolumeHistory"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<TProductionVolumeHistory> TProductionVolumeHistorySet
        {
            get {
                return _tProductionVolumeHistorySet  ?? (_tProductionVolumeHistorySet = base.CreateObjectSet<TProductionVolumeHistory>("TProductionVolumeHistorySet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="TTubingEquipment"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<TTubingEquipment> TTubingEquipmentSet
        {
            get {
                return _tTubingEquipmentSet  ?? (_tTubingEquipmentSet = base.CreateObjectSet<TTubingEquipment>("TTubingEquipmentSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="TubingEquipment"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<TubingEquipment> TubingEquipmentSet
        {
            get {
                return _tubingEquipmentSet  ?? (_tubingEquipmentSet = base.CreateObjectSet<TubingEquipment>("TubingEquipmentSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="TCompletionPacker"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<TCompletionPacker> TCompletionPackerSet
        {
            get {
                return _tCompletionPackerSet  ?? (_tCompletionPackerSet = base.CreateObjectSet<TCompletionPacker>("TCompletionPackerSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="CompletionPacker"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<CompletionPacker> CompletionPackerSet
        {
            get {
                return _completionPackerSet  ?? (_completionPackerSet = base.CreateObjectSet<CompletionPacker>("CompletionPackerSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="LogTemplate"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<LogTemplate> LogTemplateSet
        {
            get {
                return _logTemplateSet  ?? (_logTemplateSet = base.CreateObjectSet<LogTemplate>("LogTemplateSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="TLogTemplate"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<TLogTemplate> TLogTemplateSet
        {
            get {
                return _tLogTemplateSet  ?? (_tLogTemplateSet = base.CreateObjectSet<TLogTemplate>("TLogTemplateSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="PreferedLogTemplate"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<PreferedLogTemplate> PreferedLogTemplateSet
        {
            get {
                return _preferedLogTemplateSet  ?? (_preferedLogTemplateSet = base.CreateObjectSet<PreferedLogTemplate>("PreferedLogTemplateSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="TPointSetAttributes"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<TPointSetAttributes> TPointSetAttributesSet
        {
            get {
                return _tPointSetAttributesSet  ?? (_tPointSetAttributesSet = base.CreateObjectSet<TPointSetAttributes>("TPointSetAttributesSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="PointSetAttributes"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<PointSetAttributes> PointSetAttributesSet
        {
            get {
                return _pointSetAttributesSet  ?? (_pointSetAttributesSet = base.CreateObjectSet<PointSetAttributes>("PointSetAttributesSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="TControlPointSet"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<TControlPointSet> TControlPointSetSet
        {
            get {
                return _tControlPointSetSet  ?? (_tControlPointSetSet = base.CreateObjectSet<TControlPointSet>("TControlPointSetSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="Horizon"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<Horizon> HorizonSet
        {
            get {
                return _horizonSet  ?? (_horizonSet = base.CreateObjectSet<Horizon>("HorizonSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="FormationTopPick"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<FormationTopPick> FormationTopPickSet
        {
            get {
                return _formationTopPickSet  ?? (_formationTopPickSet = base.CreateObjectSet<FormationTopPick>("FormationTopPickSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="SeismicData3D"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<SeismicData3D> SeismicData3DSet
        {
            get {
                return _seismicData3DSet  ?? (_seismicData3DSet = base.CreateObjectSet<SeismicData3D>("SeismicData3DSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="DatumShift"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<DatumShift> DatumShiftSet
        {
            get {
                return _datumShiftSet  ?? (_datumShiftSet = base.CreateObjectSet<DatumShift>("DatumShiftSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="DatumShiftDetail"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<DatumShiftDetail> DatumShiftDetailSet
        {
            get {
                return _datumShiftDetailSet  ?? (_datumShiftDetailSet = base.CreateObjectSet<DatumShiftDetail>("DatumShiftDetailSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="DrillObjective"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<DrillObjective> DrillObjectiveSet
        {
            get {
                return _drillObjectiveSet  ?? (_drillObjectiveSet = base.CreateObjectSet<DrillObjective>("DrillObjectiveSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="DrillLog"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<DrillLog> DrillLogSet
        {
            get {
                return _drillLogSet  ?? (_drillLogSet = base.CreateObjectSet<DrillLog>("DrillLogSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="DrillShow"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<DrillShow> DrillShowSet
        {
            get {
                return _drillShowSet  ?? (_drillShowSet = base.CreateObjectSet<DrillShow>("DrillShowSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="DrillLostCirculation"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<DrillLostCirculation> DrillLostCirculationSet
        {
            get {
                return _drillLostCirculationSet  ?? (_drillLostCirculationSet = base.CreateObjectSet<DrillLostCirculation>("DrillLostCirculationSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="BoreholeRemark"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<BoreholeRemark> BoreholeRemarkSet
        {
            get {
                return _boreholeRemarkSet  ?? (_boreholeRemarkSet = base.CreateObjectSet<BoreholeRemark>("BoreholeRemarkSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="TComment"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<TComment> TCommentSet
        {
            get {
                return _tCommentSet  ?? (_tCommentSet = base.CreateObjectSet<TComment>("TCommentSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="WellPlan"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<WellPlan> WellPlanSet
        {
            get {
                return _wellPlanSet  ?? (_wellPlanSet = base.CreateObjectSet<WellPlan>("WellPlanSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="WellPlanPoint"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<WellPlanPoint> WellPlanPointSet
        {
            get {
                return _wellPlanPointSet  ?? (_wellPlanPointSet = base.CreateObjectSet<WellPlanPoint>("WellPlanPointSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="FaultCutName"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<FaultCutName> FaultCutNameSet
        {
            get {
                return _faultCutNameSet  ?? (_faultCutNameSet = base.CreateObjectSet<FaultCutName>("FaultCutNameSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="FaultCutPick"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<FaultCutPick> FaultCutPickSet
        {
            get {
                return _faultCutPickSet  ?? (_faultCutPickSet = base.CreateObjectSet<FaultCutPick>("FaultCutPickSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="TWellPlanPoint"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<TWellPlanPoint> TWellPlanPointSet
        {
            get {
                return _tWellPlanPointSet  ?? (_tWellPlanPointSet = base.CreateObjectSet<TWellPlanPoint>("TWellPlanPointSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="County"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<County> CountySet
        {
            get {
                return _countySet  ?? (_countySet = base.CreateObjectSet<County>("CountySet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="Source"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<Source> SourceSet
        {
            get {
                return _sourceSet  ?? (_sourceSet = base.CreateObjectSet<Source>("SourceSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="State"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<State> StateSet
        {
            get {
                return _stateSet  ?? (_stateSet = base.CreateObjectSet<State>("StateSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="Country"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<Country> CountrySet
        {
            get {
                return _countrySet  ?? (_countrySet = base.CreateObjectSet<Country>("CountrySet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="Unit"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<Unit> UnitSet
        {
            get {
                return _unitSet  ?? (_unitSet = base.CreateObjectSet<Unit>("UnitSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="TestBottomHolePressure"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<TestBottomHolePressure> TestBottomHolePressureSet
        {
            get {
                return _testBottomHolePressureSet  ?? (_testBottomHolePressureSet = base.CreateObjectSet<TestBottomHolePressure>("TestBottomHolePressureSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="ControlPointSet3D"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<ControlPointSet3D> ControlPointSet3DSet
        {
            get {
                return _controlPointSet3DSet  ?? (_controlPointSet3DSet = base.CreateObjectSet<ControlPointSet3D>("ControlPointSet3DSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="CoreAnalysis"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<CoreAnalysis> CoreAnalysisSet
        {
            get {
                return _coreAnalysisSet  ?? (_coreAnalysisSet = base.CreateObjectSet<CoreAnalysis>("CoreAnalysisSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="CompletionTreatment"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<CompletionTreatment> CompletionTreatmentSet
        {
            get {
                return _completionTreatmentSet  ?? (_completionTreatmentSet = base.CreateObjectSet<CompletionTreatment>("CompletionTreatmentSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="TWellNEandOhio"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<TWellNEandOhio> TWellNEandOhioSet
        {
            get {
                return _tWellNEandOhioSet  ?? (_tWellNEandOhioSet = base.CreateObjectSet<TWellNEandOhio>("TWellNEandOhioSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="WellNEandOhio"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<WellNEandOhio> WellNEandOhioSet
        {
            get {
                return _wellNEandOhioSet  ?? (_wellNEandOhioSet = base.CreateObjectSet<WellNEandOhio>("WellNEandOhioSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="BoreholeNEandOhio"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<BoreholeNEandOhio> BoreholeNEandOhioSet
        {
            get {
                return _boreholeNEandOhioSet  ?? (_boreholeNEandOhioSet = base.CreateObjectSet<BoreholeNEandOhio>("BoreholeNEandOhioSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="TTestBottomHolePressure"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<TTestBottomHolePressure> TTestBottomHolePressureSet
        {
            get {
                return _tTestBottomHolePressureSet  ?? (_tTestBottomHolePressureSet = base.CreateObjectSet<TTestBottomHolePressure>("TTestBottomHolePressureSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="TestSurfacePressure"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<TestSurfacePressure> TestSurfacePressureSet
        {
            get {
                return _testSurfacePressureSet  ?? (_testSurfacePressureSet = base.CreateObjectSet<TestSurfacePressure>("TestSurfacePressureSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="LogType"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<LogType> LogTypeSet
        {
            get {
                return _logTypeSet  ?? (_logTypeSet = base.CreateObjectSet<LogType>("LogTypeSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="LogCurveName"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<LogCurveName> LogCurveNameSet
        {
            get {
                return _logCurveNameSet  ?? (_logCurveNameSet = base.CreateObjectSet<LogCurveName>("LogCurveNameSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="Folder"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<Folder> FolderSet
        {
            get {
                return _folderSet  ?? (_folderSet = base.CreateObjectSet<Folder>("FolderSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="RasterLogSection"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<RasterLogSection> RasterLogSectionSet
        {
            get {
                return _rasterLogSectionSet  ?? (_rasterLogSectionSet = base.CreateObjectSet<RasterLogSection>("RasterLogSectionSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="RasterLogFile"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<RasterLogFile> RasterLogFileSet
        {
            get {
                return _rasterLogFileSet  ?? (_rasterLogFileSet = base.CreateObjectSet<RasterLogFile>("RasterLogFileSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="RasterLogDepthCalibration"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<RasterLogDepthCalibration> RasterLogDepthCalibrationSet
        {
            get {
                return _rasterLogDepthCalibrationSet  ?? (_rasterLogDepthCalibrationSet = base.CreateObjectSet<RasterLogDepthCalibration>("RasterLogDepthCalibrationSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="TRasterLogTrack"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<TRasterLogTrack> TRasterLogTrackSet
        {
            get {
                return _tRasterLogTrackSet  ?? (_tRasterLogTrackSet = base.CreateObjectSet<TRasterLogTrack>("TRasterLogTrackSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="RasterLogTrack"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<RasterLogTrack> RasterLogTrackSet
        {
            get {
                return _rasterLogTrackSet  ?? (_rasterLogTrackSet = base.CreateObjectSet<RasterLogTrack>("RasterLogTrackSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="IntervalName"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<IntervalName> IntervalNameSet
        {
            get {
                return _intervalNameSet  ?? (_intervalNameSet = base.CreateObjectSet<IntervalName>("IntervalNameSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="IntervalRecord"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<IntervalRecord> IntervalRecordSet
        {
            get {
                return _intervalRecordSet  ?? (_intervalRecordSet = base.CreateObjectSet<IntervalRecord>("IntervalRecordSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="IntervalRuleGroup"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<IntervalRuleGroup> IntervalRuleGroupSet
        {
            get {
                return _intervalRuleGroupSet  ?? (_intervalRuleGroupSet = base.CreateObjectSet<IntervalRuleGroup>("IntervalRuleGroupSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="RuleGroup"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<RuleGroup> RuleGroupSet
        {
            get {
                return _ruleGroupSet  ?? (_ruleGroupSet = base.CreateObjectSet<RuleGroup>("RuleGroupSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="RuleFeature"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<RuleFeature> RuleFeatureSet
        {
            get {
                return _ruleFeatureSet  ?? (_ruleFeatureSet = base.CreateObjectSet<RuleFeature>("RuleFeatureSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="RuleElement"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<RuleElement> RuleElementSet
        {
            get {
                return _ruleElementSet  ?? (_ruleElementSet = base.CreateObjectSet<RuleElement>("RuleElementSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="IntervalAttribute"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<IntervalAttribute> IntervalAttributeSet
        {
            get {
                return _intervalAttributeSet  ?? (_intervalAttributeSet = base.CreateObjectSet<IntervalAttribute>("IntervalAttributeSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="DisplayAttribute"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<DisplayAttribute> DisplayAttributeSet
        {
            get {
                return _displayAttributeSet  ?? (_displayAttributeSet = base.CreateObjectSet<DisplayAttribute>("DisplayAttributeSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="RuleTextSetting"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<RuleTextSetting> RuleTextSettingSet
        {
            get {
                return _ruleTextSettingSet  ?? (_ruleTextSettingSet = base.CreateObjectSet<RuleTextSetting>("RuleTextSettingSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="RulePatternSetting"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<RulePatternSetting> RulePatternSettingSet
        {
            get {
                return _rulePatternSettingSet  ?? (_rulePatternSettingSet = base.CreateObjectSet<RulePatternSetting>("RulePatternSettingSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="RuleSymbolSetting"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<RuleSymbolSetting> RuleSymbolSettingSet
        {
            get {
                return _ruleSymbolSettingSet  ?? (_ruleSymbolSettingSet = base.CreateObjectSet<RuleSymbolSetting>("RuleSymbolSettingSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="RuleLineSetting"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<RuleLineSetting> RuleLineSettingSet
        {
            get {
                return _ruleLineSettingSet  ?? (_ruleLineSettingSet = base.CreateObjectSet<RuleLineSetting>("RuleLineSettingSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="IntervalNumericValue"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<IntervalNumericValue> IntervalNumericValueSet
        {
            get {
                return _intervalNumericValueSet  ?? (_intervalNumericValueSet = base.CreateObjectSet<IntervalNumericValue>("IntervalNumericValueSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="TIntervalDateTimeValue"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<TIntervalDateTimeValue> TIntervalDateTimeValueSet
        {
            get {
                return _tIntervalDateTimeValueSet  ?? (_tIntervalDateTimeValueSet = base.CreateObjectSet<TIntervalDateTimeValue>("TIntervalDateTimeValueSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="IntervalTimeValue"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<IntervalTimeValue> IntervalTimeValueSet
        {
            get {
                return _intervalTimeValueSet  ?? (_intervalTimeValueSet = base.CreateObjectSet<IntervalTimeValue>("IntervalTimeValueSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="IntervalDateTimeValue"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<IntervalDateTimeValue> IntervalDateTimeValueSet
        {
            get {
                return _intervalDateTimeValueSet  ?? (_intervalDateTimeValueSet = base.CreateObjectSet<IntervalDateTimeValue>("IntervalDateTimeValueSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="IntervalTextValue"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<IntervalTextValue> IntervalTextValueSet
        {
            get {
                return _intervalTextValueSet  ?? (_intervalTextValueSet = base.CreateObjectSet<IntervalTextValue>("IntervalTextValueSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="TZoneAttributeDefinition"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<TZoneAttributeDefinition> TZoneAttributeDefinitionSet
        {
            get {
                return _tZoneAttributeDefinitionSet  ?? (_tZoneAttributeDefinitionSet = base.CreateObjectSet<TZoneAttributeDefinition>("TZoneAttributeDefinitionSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="ProducingReservoir"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<ProducingReservoir> ProducingReservoirSet
        {
            get {
                return _producingReservoirSet  ?? (_producingReservoirSet = base.CreateObjectSet<ProducingReservoir>("ProducingReservoirSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="SharedNameBase"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<SharedNameBase> SharedNameBaseSet
        {
            get {
                return _sharedNameBaseSet  ?? (_sharedNameBaseSet = base.CreateObjectSet<SharedNameBase>("SharedNameBaseSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="ProductionFlowHistory"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<ProductionFlowHistory> ProductionFlowHistorySet
        {
            get {
                return _productionFlowHistorySet  ?? (_productionFlowHistorySet = base.CreateObjectSet<ProductionFlowHistory>("ProductionFlowHistorySet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="RasterLogName"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<RasterLogName> RasterLogNameSet
        {
            get {
                return _rasterLogNameSet  ?? (_rasterLogNameSet = base.CreateObjectSet<RasterLogName>("RasterLogNameSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="ProductionVolumeHistory"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<ProductionVolumeHistory> ProductionVolumeHistorySet
        {
            get {
                return _productionVolumeHistorySet  ?? (_productionVolumeHistorySet = base.CreateObjectSet<ProductionVolumeHistory>("ProductionVolumeHistorySet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="ProductionImportedCumulative"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<ProductionImportedCumulative> ProductionImportedCumulativeSet
        {
            get {
                return _productionImportedCumulativeSet  ?? (_productionImportedCumulativeSet = base.CreateObjectSet<ProductionImportedCumulative>("ProductionImportedCumulativeSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="ProductionCumulativeCustomized"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<ProductionCumulativeCustomized> ProductionCumulativeCustomizedSet
        {
            get {
                return _productionCumulativeCustomizedSet  ?? (_productionCumulativeCustomizedSet = base.CreateObjectSet<ProductionCumulativeCustomized>("ProductionCumulativeCustomizedSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="ProductionCumulativeTotal"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<ProductionCumulativeTotal> ProductionCumulativeTotalSet
        {
            get {
                return _productionCumulativeTotalSet  ?? (_productionCumulativeTotalSet = base.CreateObjectSet<ProductionCumulativeTotal>("ProductionCumulativeTotalSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="PickedIntervalName"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<PickedIntervalName> PickedIntervalNameSet
        {
            get {
                return _pickedIntervalNameSet  ?? (_pickedIntervalNameSet = base.CreateObjectSet<PickedIntervalName>("PickedIntervalNameSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="PickedInterval"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<PickedInterval> PickedIntervalSet
        {
            get {
                return _pickedIntervalSet  ?? (_pickedIntervalSet = base.CreateObjectSet<PickedInterval>("PickedIntervalSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="CoreFormation"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<CoreFormation> CoreFormationSet
        {
            get {
                return _coreFormationSet  ?? (_coreFormationSet = base.CreateObjectSet<CoreFormation>("CoreFormationSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="CoreSampleAnalysis"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<CoreSampleAnalysis> CoreSampleAnalysisSet
        {
            get {
                return _coreSampleAnalysisSet  ?? (_coreSampleAnalysisSet = base.CreateObjectSet<CoreSampleAnalysis>("CoreSampleAnalysisSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="CompositeLogName"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<CompositeLogName> CompositeLogNameSet
        {
            get {
                return _compositeLogNameSet  ?? (_compositeLogNameSet = base.CreateObjectSet<CompositeLogName>("CompositeLogNameSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="CoreSampleDescription"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<CoreSampleDescription> CoreSampleDescriptionSet
        {
            get {
                return _coreSampleDescriptionSet  ?? (_coreSampleDescriptionSet = base.CreateObjectSet<CoreSampleDescription>("CoreSampleDescriptionSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="CompositeLogAttribute"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<CompositeLogAttribute> CompositeLogAttributeSet
        {
            get {
                return _compositeLogAttributeSet  ?? (_compositeLogAttributeSet = base.CreateObjectSet<CompositeLogAttribute>("CompositeLogAttributeSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="CompositeLogInterval"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<CompositeLogInterval> CompositeLogIntervalSet
        {
            get {
                return _compositeLogIntervalSet  ?? (_compositeLogIntervalSet = base.CreateObjectSet<CompositeLogInterval>("CompositeLogIntervalSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="FormationTestHeader"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<FormationTestHeader> FormationTestHeaderSet
        {
            get {
                return _formationTestHeaderSet  ?? (_formationTestHeaderSet = base.CreateObjectSet<FormationTestHeader>("FormationTestHeaderSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="ProductionTestHeader"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<ProductionTestHeader> ProductionTestHeaderSet
        {
            get {
                return _productionTestHeaderSet  ?? (_productionTestHeaderSet = base.CreateObjectSet<ProductionTestHeader>("ProductionTestHeaderSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="TestMonthlyProduction"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<TestMonthlyProduction> TestMonthlyProductionSet
        {
            get {
                return _testMonthlyProductionSet  ?? (_testMonthlyProductionSet = base.CreateObjectSet<TestMonthlyProduction>("TestMonthlyProductionSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="TestInitialPotential"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<TestInitialPotential> TestInitialPotentialSet
        {
            get {
                return _testInitialPotentialSet  ?? (_testInitialPotentialSet = base.CreateObjectSet<TestInitialPotential>("TestInitialPotentialSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="TestInitialPotentialPerforation"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<TestInitialPotentialPerforation> TestInitialPotentialPerforationSet
        {
            get {
                return _testInitialPotentialPerforationSet  ?? (_testInitialPotentialPerforationSet = base.CreateObjectSet<TestInitialPotentialPerforation>("TestInitialPotentialPerforationSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="TestProduction"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<TestProduction> TestProductionSet
        {
            get {
                return _testProductionSet  ?? (_testProductionSet = base.CreateObjectSet<TestProduction>("TestProductionSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="TestInitialPotentialTreatment"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<TestInitialPotentialTreatment> TestInitialPotentialTreatmentSet
        {
            get {
                return _testInitialPotentialTreatmentSet  ?? (_testInitialPotentialTreatmentSet = base.CreateObjectSet<TestInitialPotentialTreatment>("TestInitialPotentialTreatmentSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="TestProductionTreatment"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<TestProductionTreatment> TestProductionTreatmentSet
        {
            get {
                return _testProductionTreatmentSet  ?? (_testProductionTreatmentSet = base.CreateObjectSet<TestProductionTreatment>("TestProductionTreatmentSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="TestProductionPerforation"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<TestProductionPerforation> TestProductionPerforationSet
        {
            get {
                return _testProductionPerforationSet  ?? (_testProductionPerforationSet = base.CreateObjectSet<TestProductionPerforation>("TestProductionPerforationSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="Synthetic"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<Synthetic> SyntheticSet
        {
            get {
                return _syntheticSet  ?? (_syntheticSet = base.CreateObjectSet<Synthetic>("SyntheticSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="TSynthetic"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<TSynthetic> TSyntheticSet
        {
            get {
                return _tSyntheticSet  ?? (_tSyntheticSet = base.CreateObjectSet<TSynthetic>("TSyntheticSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="Contour"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<Contour> ContourSet
        {
            get {
                return _contourSet  ?? (_contourSet = base.CreateObjectSet<Contour>("ContourSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="WellSubset"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<WellSubset> WellSubsetSet
        {
            get {
                return _wellSubsetSet  ?? (_wellSubsetSet = base.CreateObjectSet<WellSubset>("WellSubsetSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="FormationTopAlias"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<FormationTopAlias> FormationTopAliasSet
        {
            get {
                return _formationTopAliasSet  ?? (_formationTopAliasSet = base.CreateObjectSet<FormationTopAlias>("FormationTopAliasSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="WellSubsetSpatial"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<WellSubsetSpatial> WellSubsetSpatialSet
        {
            get {
                return _wellSubsetSpatialSet  ?? (_wellSubsetSpatialSet = base.CreateObjectSet<WellSubsetSpatial>("WellSubsetSpatialSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="TWellSubset"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<TWellSubset> TWellSubsetSet
        {
            get {
                return _tWellSubsetSet  ?? (_tWellSubsetSet = base.CreateObjectSet<TWellSubset>("TWellSubsetSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="RasterLogAlias"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<RasterLogAlias> RasterLogAliasSet
        {
            get {
                return _rasterLogAliasSet  ?? (_rasterLogAliasSet = base.CreateObjectSet<RasterLogAlias>("RasterLogAliasSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="RasterLogNameAlias"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<RasterLogNameAlias> RasterLogNameAliasSet
        {
            get {
                return _rasterLogNameAliasSet  ?? (_rasterLogNameAliasSet = base.CreateObjectSet<RasterLogNameAlias>("RasterLogNameAliasSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="LineSetting"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<LineSetting> LineSettingSet
        {
            get {
                return _lineSettingSet  ?? (_lineSettingSet = base.CreateObjectSet<LineSetting>("LineSettingSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="SymbolSetting"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<SymbolSetting> SymbolSettingSet
        {
            get {
                return _symbolSettingSet  ?? (_symbolSettingSet = base.CreateObjectSet<SymbolSetting>("SymbolSettingSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="FaultPolyline"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<FaultPolyline> FaultPolylineSet
        {
            get {
                return _faultPolylineSet  ?? (_faultPolylineSet = base.CreateObjectSet<FaultPolyline>("FaultPolylineSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="RasterLogAliasParam"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<RasterLogAliasParam> RasterLogAliasParamSet
        {
            get {
                return _rasterLogAliasParamSet  ?? (_rasterLogAliasParamSet = base.CreateObjectSet<RasterLogAliasParam>("RasterLogAliasParamSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="FaultPolylineName"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<FaultPolylineName> FaultPolylineNameSet
        {
            get {
                return _faultPolylineNameSet  ?? (_faultPolylineNameSet = base.CreateObjectSet<FaultPolylineName>("FaultPolylineNameSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="FaultPolylineSubSet"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<FaultPolylineSubSet> FaultPolylineSubSetSet
        {
            get {
                return _faultPolylineSubSetSet  ?? (_faultPolylineSubSetSet = base.CreateObjectSet<FaultPolylineSubSet>("FaultPolylineSubSetSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="FaultPolylineSubSetSetting"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<FaultPolylineSubSetSetting> FaultPolylineSubSetSettingSet
        {
            get {
                return _faultPolylineSubSetSettingSet  ?? (_faultPolylineSubSetSettingSet = base.CreateObjectSet<FaultPolylineSubSetSetting>("FaultPolylineSubSetSettingSet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="Geobody"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<Geobody> GeobodySet
        {
            get {
                return _geobodySet  ?? (_geobodySet = base.CreateObjectSet<Geobody>("GeobodySet"));
            }
        }
    
        /// <summary>
        /// Gets the <see cref="System.Data.Objects.ObjectSet{TEntity}"/> instance for <see cref="GeobodyAttribute"/> objects.
        /// </summary>
        public System.Data.Objects.IObjectSet<GeobodyAttribute> GeobodyAttributeSet
        {
            get {
                return _geobodyAttributeSet  ?? (_geobodyAttributeSet = base.CreateObjectSet<GeobodyAttribute>("GeobodyAttributeSet"));
            }
        }
    }
}
#pragma warning restore 1591
