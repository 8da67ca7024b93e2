namespace Callemex.Entities.Data {
    using System;
    using System.CodeDom.Compiler;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    using Callemex.Data.Objects;
    using Callemex.Data;

    
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    internal partial class KingdomContext : ObjectContext, ICallemexSelfTrackingContext, IKingdomContext, IObjectContext, IDisposable, Callemex.Entities.Files.IFileContext, ICurrentAuthor
    {
        #region Object Set Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<TTubingEquipment> TTubingEquipmentSet
        {
            // Every set below uses the same pattern: the first read calls CreateObjectSet and
            // stores the result in the backing field, and later reads return that stored instance.
            // The set therefore lives as long as this context and reflects its change tracking.
            // The string argument must match the entity set name in the model's container exactly,
            // including case. If it does not, CreateObjectSet throws on the first read of the
            // property rather than when the context is built.
            get { return _tTubingEquipmentSet  ?? (_tTubingEquipmentSet = CreateObjectSet<TTubingEquipment>("TTubingEquipmentSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<TubingEquipment> TubingEquipmentSet
        {
            // The T-prefixed set above and this one are distinct entity sets. Each one is cached
            // in its own field and created only when it is first read.
            get { return _tubingEquipmentSet  ?? (_tubingEquipmentSet = CreateObjectSet<TubingEquipment>("TubingEquipmentSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<TCompletionPacker> TCompletionPackerSet
        {
            // The name is created on first read and must match the model's entity set name
            // exactly.
            get { return _tCompletionPackerSet  ?? (_tCompletionPackerSet = CreateObjectSet<TCompletionPacker>("TCompletionPackerSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<CompletionPacker> CompletionPackerSet
        {
            // The stored set is reused for the lifetime of the context, so every caller sees the
            // same tracked instance.
            get { return _completionPackerSet  ?? (_completionPackerSet = CreateObjectSet<CompletionPacker>("CompletionPackerSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<LogTemplate> LogTemplateSet
        {
            // A missing name in the model surfaces only here, on the first read, as an exception
            // from CreateObjectSet.
            get { return _logTemplateSet  ?? (_logTemplateSet = CreateObjectSet<LogTemplate>("LogTemplateSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<TLogTemplate> TLogTemplateSet
        {
            // This is lazily created and cached. A failed creation leaves the field null, so the
            // next read retries.
            get { return _tLogTemplateSet  ?? (_tLogTemplateSet = CreateObjectSet<TLogTemplate>("TLogTemplateSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<PreferedLogTemplate> PreferedLogTemplateSet
        {
            // The spelling "PreferedLogTemplateSet" has to stay as it is, because it must match
            // the entity set name declared in the model. Correcting it only here would make
            // CreateObjectSet fail.
            get { return _preferedLogTemplateSet  ?? (_preferedLogTemplateSet = CreateObjectSet<PreferedLogTemplate>("PreferedLogTemplateSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<TPointSetAttributes> TPointSetAttributesSet
        {
            // The T-prefixed and plain PointSetAttributes sets are created independently of each
            // other.
            get { return _tPointSetAttributesSet  ?? (_tPointSetAttributesSet = CreateObjectSet<TPointSetAttributes>("TPointSetAttributesSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<PointSetAttributes> PointSetAttributesSet
        {
            // The set is created once per context and returned from the cached field afterwards.
            get { return _pointSetAttributesSet  ?? (_pointSetAttributesSet = CreateObjectSet<PointSetAttributes>("PointSetAttributesSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<TControlPointSet> TControlPointSetSet
        {
            // The double "Set" here is part of the model's entity set name, TControlPointSet
            // followed by the Set suffix. It must be kept exactly as written in both the property
            // and the string.
            get { return _tControlPointSetSet  ?? (_tControlPointSetSet = CreateObjectSet<TControlPointSet>("TControlPointSetSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<Horizon> HorizonSet
        {
            // The first read creates and caches the set. Queries built from it run against this
            // context only.
            get { return _horizonSet  ?? (_horizonSet = CreateObjectSet<Horizon>("HorizonSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<FormationTopPick> FormationTopPickSet
        {
            // The set name string must stay in step with the model's container definition.
            get { return _formationTopPickSet  ?? (_formationTopPickSet = CreateObjectSet<FormationTopPick>("FormationTopPickSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<SeismicData3D> SeismicData3DSet
        {
            // The set name carries the "3D" suffix of the type, so a rename in the model has to be
            // made here in the string as well.
            get { return _seismicData3DSet  ?? (_seismicData3DSet = CreateObjectSet<SeismicData3D>("SeismicData3DSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<DatumShift> DatumShiftSet
        {
            // Reads after the first return the cached instance without calling CreateObjectSet
            // again.
            get { return _datumShiftSet  ?? (_datumShiftSet = CreateObjectSet<DatumShift>("DatumShiftSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<DatumShiftDetail> DatumShiftDetailSet
        {
            // This set is created on demand and is independent of DatumShiftSet above.
            get { return _datumShiftDetailSet  ?? (_datumShiftDetailSet = CreateObjectSet<DatumShiftDetail>("DatumShiftDetailSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<DrillObjective> DrillObjectiveSet
        {
            get { return _drillObjectiveSet  ?? (_drillObjectiveSet = CreateObjectSet<DrillObjective>("DrillObjectiveSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<DrillLog> DrillLogSet
        {
            get { return _drillLogSet  ?? (_drillLogSet = CreateObjectSet<DrillLog>("DrillLogSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<DrillShow> DrillShowSet
        {
            get { return _drillShowSet  ?? (_drillShowSet = CreateObjectSet<DrillShow>("DrillShowSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<DrillLostCirculation> DrillLostCirculationSet
        {
            get { return _drillLostCirculationSet  ?? (_drillLostCirculationSet = CreateObjectSet<DrillLostCirculation>("DrillLostCirculationSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<BoreholeRemark> BoreholeRemarkSet
        {
            get { return _boreholeRemarkSet  ?? (_boreholeRemarkSet = CreateObjectSet<BoreholeRemark>("BoreholeRemarkSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<TComment> TCommentSet
        {
            get { return _tCommentSet  ?? (_tCommentSet = CreateObjectSet<TComment>("TCommentSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<WellPlan> WellPlanSet
        {
            get { return _wellPlanSet  ?? (_wellPlanSet = CreateObjectSet<WellPlan>("WellPlanSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<WellPlanPoint> WellPlanPointSet
        {
            get { return _wellPlanPointSet  ?? (_wellPlanPointSet = CreateObjectSet<WellPlanPoint>("WellPlanPointSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<FaultCutName> FaultCutNameSet
        {
            get { return _faultCutNameSet  ?? (_faultCutNameSet = CreateObjectSet<FaultCutName>("FaultCutNameSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<FaultCutPick> FaultCutPickSet
        {
            get { return _faultCutPickSet  ?? (_faultCutPickSet = CreateObjectSet<FaultCutPick>("FaultCutPickSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<TWellPlanPoint> TWellPlanPointSet
        {
            // This set is lazily created and must match the model's set name exactly.
            get { return _tWellPlanPointSet  ?? (_tWellPlanPointSet = CreateObjectSet<TWellPlanPoint>("TWellPlanPointSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<County> CountySet
        {
            get { return _countySet  ?? (_countySet = CreateObjectSet<County>("CountySet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<Source> SourceSet
        {
            get { return _sourceSet  ?? (_sourceSet = CreateObjectSet<Source>("SourceSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<State> StateSet
        {
            get { return _stateSet  ?? (_stateSet = CreateObjectSet<State>("StateSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<Country> CountrySet
        {
            get { return _countrySet  ?? (_countrySet = CreateObjectSet<Country>("CountrySet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<Unit> UnitSet
        {
            get { return _unitSet  ?? (_unitSet = CreateObjectSet<Unit>("UnitSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<TestBottomHolePressure> TestBottomHolePressureSet
        {
            // The T-prefixed counterpart of this set is a separate field and a separate entity
            // set.
            get { return _testBottomHolePressureSet  ?? (_testBottomHolePressureSet = CreateObjectSet<TestBottomHolePressure>("TestBottomHolePressureSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<ControlPointSet3D> ControlPointSet3DSet
        {
            // The "3D" suffix belongs to both the type and the set name. Both must change together
            // if the model is renamed.
            get { return _controlPointSet3DSet  ?? (_controlPointSet3DSet = CreateObjectSet<ControlPointSet3D>("ControlPointSet3DSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<CoreAnalysis> CoreAnalysisSet
        {
            get { return _coreAnalysisSet  ?? (_coreAnalysisSet = CreateObjectSet<CoreAnalysis>("CoreAnalysisSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<CompletionTreatment> CompletionTreatmentSet
        {
            get { return _completionTreatmentSet  ?? (_completionTreatmentSet = CreateObjectSet<CompletionTreatment>("CompletionTreatmentSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<TWellNEandOhio> TWellNEandOhioSet
        {
            // The name is used as it stands and must match the model's entity set name exactly.
            // The T-prefixed type and the WellNEandOhio type below are separate sets with separate
            // cached fields.
            get { return _tWellNEandOhioSet  ?? (_tWellNEandOhioSet = CreateObjectSet<TWellNEandOhio>("TWellNEandOhioSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<WellNEandOhio> WellNEandOhioSet
        {
            // This set is cached in its own field, independent of TWellNEandOhioSet above. Reading
            // one never creates the other.
            get { return _wellNEandOhioSet  ?? (_wellNEandOhioSet = CreateObjectSet<WellNEandOhio>("WellNEandOhioSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<BoreholeNEandOhio> BoreholeNEandOhioSet
        {
            // This set is created lazily on first read, like the others, and must match the
            // model's set name exactly.
            get { return _boreholeNEandOhioSet  ?? (_boreholeNEandOhioSet = CreateObjectSet<BoreholeNEandOhio>("BoreholeNEandOhioSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<TTestBottomHolePressure> TTestBottomHolePressureSet
        {
            // The name must match the model. Because of lazy creation, a mismatch surfaces only
            // when this property is first read.
            get { return _tTestBottomHolePressureSet  ?? (_tTestBottomHolePressureSet = CreateObjectSet<TTestBottomHolePressure>("TTestBottomHolePressureSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<TestSurfacePressure> TestSurfacePressureSet
        {
            get { return _testSurfacePressureSet  ?? (_testSurfacePressureSet = CreateObjectSet<TestSurfacePressure>("TestSurfacePressureSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<LogType> LogTypeSet
        {
            get { return _logTypeSet  ?? (_logTypeSet = CreateObjectSet<LogType>("LogTypeSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<LogCurveName> LogCurveNameSet
        {
            get { return _logCurveNameSet  ?? (_logCurveNameSet = CreateObjectSet<LogCurveName>("LogCurveNameSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<Folder> FolderSet
        {
            get { return _folderSet  ?? (_folderSet = CreateObjectSet<Folder>("FolderSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<RasterLogSection> RasterLogSectionSet
        {
            get { return _rasterLogSectionSet  ?? (_rasterLogSectionSet = CreateObjectSet<RasterLogSection>("RasterLogSectionSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<RasterLogFile> RasterLogFileSet
        {
            get { return _rasterLogFileSet  ?? (_rasterLogFileSet = CreateObjectSet<RasterLogFile>("RasterLogFileSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<RasterLogDepthCalibration> RasterLogDepthCalibrationSet
        {
            get { return _rasterLogDepthCalibrationSet  ?? (_rasterLogDepthCalibrationSet = CreateObjectSet<RasterLogDepthCalibration>("RasterLogDepthCalibrationSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<TRasterLogTrack> TRasterLogTrackSet
        {
            // This set is distinct from RasterLogTrackSet below, and each one is cached on its
            // own.
            get { return _tRasterLogTrackSet  ?? (_tRasterLogTrackSet = CreateObjectSet<TRasterLogTrack>("TRasterLogTrackSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<RasterLogTrack> RasterLogTrackSet
        {
            get { return _rasterLogTrackSet  ?? (_rasterLogTrackSet = CreateObjectSet<RasterLogTrack>("RasterLogTrackSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<IntervalName> IntervalNameSet
        {
            get { return _intervalNameSet  ?? (_intervalNameSet = CreateObjectSet<IntervalName>("IntervalNameSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<IntervalRecord> IntervalRecordSet
        {
            get { return _intervalRecordSet  ?? (_intervalRecordSet = CreateObjectSet<IntervalRecord>("IntervalRecordSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<IntervalRuleGroup> IntervalRuleGroupSet
        {
            get { return _intervalRuleGroupSet  ?? (_intervalRuleGroupSet = CreateObjectSet<IntervalRuleGroup>("IntervalRuleGroupSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<RuleGroup> RuleGroupSet
        {
            get { return _ruleGroupSet  ?? (_ruleGroupSet = CreateObjectSet<RuleGroup>("RuleGroupSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<RuleFeature> RuleFeatureSet
        {
            get { return _ruleFeatureSet  ?? (_ruleFeatureSet = CreateObjectSet<RuleFeature>("RuleFeatureSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<RuleElement> RuleElementSet
        {
            get { return _ruleElementSet  ?? (_ruleElementSet = CreateObjectSet<RuleElement>("RuleElementSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<IntervalAttribute> IntervalAttributeSet
        {
            get { return _intervalAttributeSet  ?? (_intervalAttributeSet = CreateObjectSet<IntervalAttribute>("IntervalAttributeSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<DisplayAttribute> DisplayAttributeSet
        {
            get { return _displayAttributeSet  ?? (_displayAttributeSet = CreateObjectSet<DisplayAttribute>("DisplayAttributeSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<RuleTextSetting> RuleTextSettingSet
        {
            get { return _ruleTextSettingSet  ?? (_ruleTextSettingSet = CreateObjectSet<RuleTextSetting>("RuleTextSettingSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<RulePatternSetting> RulePatternSettingSet
        {
            get { return _rulePatternSettingSet  ?? (_rulePatternSettingSet = CreateObjectSet<RulePatternSetting>("RulePatternSettingSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<RuleSymbolSetting> RuleSymbolSettingSet
        {
            get { return _ruleSymbolSettingSet  ?? (_ruleSymbolSettingSet = CreateObjectSet<RuleSymbolSetting>("RuleSymbolSettingSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<RuleLineSetting> RuleLineSettingSet
        {
            get { return _ruleLineSettingSet  ?? (_ruleLineSettingSet = CreateObjectSet<RuleLineSetting>("RuleLineSettingSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<IntervalNumericValue> IntervalNumericValueSet
        {
            get { return _intervalNumericValueSet  ?? (_intervalNumericValueSet = CreateObjectSet<IntervalNumericValue>("IntervalNumericValueSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<TIntervalDateTimeValue> TIntervalDateTimeValueSet
        {
            // This set is separate from IntervalDateTimeValueSet, and both are created only on
            // demand.
            get { return _tIntervalDateTimeValueSet  ?? (_tIntervalDateTimeValueSet = CreateObjectSet<TIntervalDateTimeValue>("TIntervalDateTimeValueSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<IntervalTimeValue> IntervalTimeValueSet
        {
            get { return _intervalTimeValueSet  ?? (_intervalTimeValueSet = CreateObjectSet<IntervalTimeValue>("IntervalTimeValueSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<IntervalDateTimeValue> IntervalDateTimeValueSet
        {
            get { return _intervalDateTimeValueSet  ?? (_intervalDateTimeValueSet = CreateObjectSet<IntervalDateTimeValue>("IntervalDateTimeValueSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<IntervalTextValue> IntervalTextValueSet
        {
            get { return _intervalTextValueSet  ?? (_intervalTextValueSet = CreateObjectSet<IntervalTextValue>("IntervalTextValueSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<TZoneAttributeDefinition> TZoneAttributeDefinitionSet
        {
            // The set is created and cached on first read. A wrong name fails only at that point.
            get { return _tZoneAttributeDefinitionSet  ?? (_tZoneAttributeDefinitionSet = CreateObjectSet<TZoneAttributeDefinition>("TZoneAttributeDefinitionSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<ProducingReservoir> ProducingReservoirSet
        {
            get { return _producingReservoirSet  ?? (_producingReservoirSet = CreateObjectSet<ProducingReservoir>("ProducingReservoirSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<SharedNameBase> SharedNameBaseSet
        {
            // CreateObjectSet resolves the set by the name given and the type argument. The name
            // must identify a set whose element type is SharedNameBase, or one assignable to it;
            // otherwise the first read throws.
            get { return _sharedNameBaseSet  ?? (_sharedNameBaseSet = CreateObjectSet<SharedNameBase>("SharedNameBaseSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<ProductionFlowHistory> ProductionFlowHistorySet
        {
            get { return _productionFlowHistorySet  ?? (_productionFlowHistorySet = CreateObjectSet<ProductionFlowHistory>("ProductionFlowHistorySet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<RasterLogName> RasterLogNameSet
        {
            get { return _rasterLogNameSet  ?? (_rasterLogNameSet = CreateObjectSet<RasterLogName>("RasterLogNameSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<ProductionVolumeHistory> ProductionVolumeHistorySet
        {
            get { return _productionVolumeHistorySet  ?? (_productionVolumeHistorySet = CreateObjectSet<ProductionVolumeHistory>("ProductionVolumeHistorySet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<ProductionImportedCumulative> ProductionImportedCumulativeSet
        {
            get { return _productionImportedCumulativeSet  ?? (_productionImportedCumulativeSet = CreateObjectSet<ProductionImportedCumulative>("ProductionImportedCumulativeSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<ProductionCumulativeCustomized> ProductionCumulativeCustomizedSet
        {
            get { return _productionCumulativeCustomizedSet  ?? (_productionCumulativeCustomizedSet = CreateObjectSet<ProductionCumulativeCustomized>("ProductionCumulativeCustomizedSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<ProductionCumulativeTotal> ProductionCumulativeTotalSet
        {
            get { return _productionCumulativeTotalSet  ?? (_productionCumulativeTotalSet = CreateObjectSet<ProductionCumulativeTotal>("ProductionCumulativeTotalSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<PickedIntervalName> PickedIntervalNameSet
        {
            get { return _pickedIntervalNameSet  ?? (_pickedIntervalNameSet = CreateObjectSet<PickedIntervalName>("PickedIntervalNameSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<PickedInterval> PickedIntervalSet
        {
            get { return _pickedIntervalSet  ?? (_pickedIntervalSet = CreateObjectSet<PickedInterval>("PickedIntervalSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<CoreFormation> CoreFormationSet
        {
            get { return _coreFormationSet  ?? (_coreFormationSet = CreateObjectSet<CoreFormation>("CoreFormationSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<CoreSampleAnalysis> CoreSampleAnalysisSet
        {
            get { return _coreSampleAnalysisSet  ?? (_coreSampleAnalysisSet = CreateObjectSet<CoreSampleAnalysis>("CoreSampleAnalysisSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<CompositeLogName> CompositeLogNameSet
        {
            get { return _compositeLogNameSet  ?? (_compositeLogNameSet = CreateObjectSet<CompositeLogName>("CompositeLogNameSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<CoreSampleDescription> CoreSampleDescriptionSet
        {
            get { return _coreSampleDescriptionSet  ?? (_coreSampleDescriptionSet = CreateObjectSet<CoreSampleDescription>("CoreSampleDescriptionSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<CompositeLogAttribute> CompositeLogAttributeSet
        {
            get { return _compositeLogAttributeSet  ?? (_compositeLogAttributeSet = CreateObjectSet<CompositeLogAttribute>("CompositeLogAttributeSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<CompositeLogInterval> CompositeLogIntervalSet
        {
            get { return _compositeLogIntervalSet  ?? (_compositeLogIntervalSet = CreateObjectSet<CompositeLogInterval>("CompositeLogIntervalSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<FormationTestHeader> FormationTestHeaderSet
        {
            get { return _formationTestHeaderSet  ?? (_formationTestHeaderSet = CreateObjectSet<FormationTestHeader>("FormationTestHeaderSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<ProductionTestHeader> ProductionTestHeaderSet
        {
            get { return _productionTestHeaderSet  ?? (_productionTestHeaderSet = CreateObjectSet<ProductionTestHeader>("ProductionTestHeaderSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<TestMonthlyProduction> TestMonthlyProductionSet
        {
            get { return _testMonthlyProductionSet  ?? (_testMonthlyProductionSet = CreateObjectSet<TestMonthlyProduction>("TestMonthlyProductionSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<TestInitialPotential> TestInitialPotentialSet
        {
            get { return _testInitialPotentialSet  ?? (_testInitialPotentialSet = CreateObjectSet<TestInitialPotential>("TestInitialPotentialSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<TestInitialPotentialPerforation> TestInitialPotentialPerforationSet
        {
            get { return _testInitialPotentialPerforationSet  ?? (_testInitialPotentialPerforationSet = CreateObjectSet<TestInitialPotentialPerforation>("TestInitialPotentialPerforationSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<TestProduction> TestProductionSet
        {
            get { return _testProductionSet  ?? (_testProductionSet = CreateObjectSet<TestProduction>("TestProductionSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<TestInitialPotentialTreatment> TestInitialPotentialTreatmentSet
        {
            get { return _testInitialPotentialTreatmentSet  ?? (_testInitialPotentialTreatmentSet = CreateObjectSet<TestInitialPotentialTreatment>("TestInitialPotentialTreatmentSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<TestProductionTreatment> TestProductionTreatmentSet
        {
            get { return _testProductionTreatmentSet  ?? (_testProductionTreatmentSet = CreateObjectSet<TestProductionTreatment>("TestProductionTreatmentSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<TestProductionPerforation> TestProductionPerforationSet
        {
            get { return _testProductionPerforationSet  ?? (_testProductionPerforationSet = CreateObjectSet<TestProductionPerforation>("TestProductionPerforationSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<Synthetic> SyntheticSet
        {
            get { return _syntheticSet  ?? (_syntheticSet = CreateObjectSet<Synthetic>("SyntheticSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<TSynthetic> TSyntheticSet
        {
            // This set is independent of SyntheticSet above, with its own lazily filled field.
            get { return _tSyntheticSet  ?? (_tSyntheticSet = CreateObjectSet<TSynthetic>("TSyntheticSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<Contour> ContourSet
        {
            get { return _contourSet  ?? (_contourSet = CreateObjectSet<Contour>("ContourSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<WellSubset> WellSubsetSet
        {
            get { return _wellSubsetSet  ?? (_wellSubsetSet = CreateObjectSet<WellSubset>("WellSubsetSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<FormationTopAlias> FormationTopAliasSet
        {
            get { return _formationTopAliasSet  ?? (_formationTopAliasSet = CreateObjectSet<FormationTopAlias>("FormationTopAliasSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<WellSubsetSpatial> WellSubsetSpatialSet
        {
            // The set is created on first read. The name must match the model exactly.
            get { return _wellSubsetSpatialSet  ?? (_wellSubsetSpatialSet = CreateObjectSet<WellSubsetSpatial>("WellSubsetSpatialSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<TWellSubset> TWellSubsetSet
        {
            // This set is separate from WellSubsetSet and WellSubsetSpatialSet, and each one is
            // created on its own first read.
            get { return _tWellSubsetSet  ?? (_tWellSubsetSet = CreateObjectSet<TWellSubset>("TWellSubsetSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<RasterLogAlias> RasterLogAliasSet
        {
            get { return _rasterLogAliasSet  ?? (_rasterLogAliasSet = CreateObjectSet<RasterLogAlias>("RasterLogAliasSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<RasterLogNameAlias> RasterLogNameAliasSet
        {
            get { return _rasterLogNameAliasSet  ?? (_rasterLogNameAliasSet = CreateObjectSet<RasterLogNameAlias>("RasterLogNameAliasSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<LineSetting> LineSettingSet
        {
            get { return _lineSettingSet  ?? (_lineSettingSet = CreateObjectSet<LineSetting>("LineSettingSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<SymbolSetting> SymbolSettingSet
        {
            get { return _symbolSettingSet  ?? (_symbolSettingSet = CreateObjectSet<SymbolSetting>("SymbolSettingSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<FaultPolyline> FaultPolylineSet
        {
            get { return _faultPolylineSet  ?? (_faultPolylineSet = CreateObjectSet<FaultPolyline>("FaultPolylineSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<RasterLogAliasParam> RasterLogAliasParamSet
        {
            // This is lazily created and cached. The string must match the container's set name.
            get { return _rasterLogAliasParamSet  ?? (_rasterLogAliasParamSet = CreateObjectSet<RasterLogAliasParam>("RasterLogAliasParamSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<FaultPolylineName> FaultPolylineNameSet
        {
            get { return _faultPolylineNameSet  ?? (_faultPolylineNameSet = CreateObjectSet<FaultPolylineName>("FaultPolylineNameSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<FaultPolylineSubSet> FaultPolylineSubSetSet
        {
            // The repeated "Set" in "FaultPolylineSubSetSet" is the real entity set name in the
            // model, not a typo. The property name and the string must keep both parts, or the
            // lookup fails at first access.
            get { return _faultPolylineSubSetSet  ?? (_faultPolylineSubSetSet = CreateObjectSet<FaultPolylineSubSet>("FaultPolylineSubSetSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<FaultPolylineSubSetSetting> FaultPolylineSubSetSettingSet
        {
            // The double "Set" is part of the entity set name and must match the model character
            // for character.
            get { return _faultPolylineSubSetSettingSet  ?? (_faultPolylineSubSetSettingSet = CreateObjectSet<FaultPolylineSubSetSetting>("FaultPolylineSubSetSettingSet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<Geobody> GeobodySet
        {
            get { return _geobodySet  ?? (_geobodySet = CreateObjectSet<Geobody>("GeobodySet")); }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IObjectSet<GeobodyAttribute> GeobodyAttributeSet
        {
            // This set is created only when first read, independently of GeobodySet.
            get { return _geobodyAttributeSet  ?? (_geobodyAttributeSet = CreateObjectSet<GeobodyAttribute>("GeobodyAttributeSet")); }
        }

        #endregion
    }

    #endregion
}
