/*
 * Defines an Entity Framework ObjectContext that holds one ObjectSet field per entity type and
 * hands all of those sets out together through GetObjectSetList. It also carries author details
 * (AuthorDirectory, TksxFile, CurrentAuthorId, CurrentAuthorName) and two flags, BulkSave and
 * UnitTestMode, all as plain settable state with no logic behind them. Id generation is not done
 * in this class: SetNextID and ReserveRangeOfIds pass their arguments to the ICommonContext held
 * in _common, so that field must be assigned before either method runs. ApplyChanges wraps this
 * context in a new ObjectContextWrapper on every call and lets the wrapper apply a self-tracking
 * entity's changes.
 */
namespace Callemex.Entities.Data {
    using Callemex.Data;
    using Callemex.Data.Objects;
    
    #region Contexts
    
    internal partial class KingdomContext : global::System.Data.Objects.ObjectContext, ICallemexSelfTrackingContext, IKingdomContext, Callemex.Entities.Files.IFileContext, ICurrentAuthor {
        /// <summary>
        /// The "name=" prefix is the Entity Framework form that makes the EntityConnection look up
        /// a connection string by this key in the application configuration, rather than treating
        /// the text as a literal connection string. Changing the key means the configuration entry
        /// must be renamed to match.
        /// </summary>
        public const string ConnectionStringName = "name=KingdomContext";
        /// <summary>
        /// Entity container name from the model; it matches the key in ConnectionStringName. Entity
        /// set names used in queries or ObjectSet creation are resolved inside this container, so
        /// renaming it without changing the model breaks that lookup.
        /// </summary>
        public const string ContainerName = "KingdomContext";

        /// <summary>
        /// Shared context that the id methods below forward to. Nothing here checks it for null, so
        /// it must be set before SetNextID or ReserveRangeOfIds is called, or calling through
        /// Common throws a NullReferenceException.
        /// </summary>
        private ICommonContext _common;

        // See Callemex.Entities.Data.ICurrentAuthor implementation below
        public string AuthorDirectory { get; set; }
        /// <summary>
        /// Auto-property with no validation; it stays null until a caller assigns it, and nothing
        /// in this class reads it.
        /// </summary>
        public string TksxFile { get; set; }
        /// <summary>
        /// Defaults to 0 until assigned; no range check is made here, so any int, including zero or
        /// a negative value, is stored as given.
        /// </summary>
        public int CurrentAuthorId { get; set; }
        /// <summary>
        /// Plain storage like the other author properties: null until set, and not cross-checked
        /// against CurrentAuthorId.
        /// </summary>
        public string CurrentAuthorName { get; set; }

        #region implement ICallemexSelfTrackingContext

        /// <summary>
        /// Backing field for the internal BulkSave property; it starts false for every new context
        /// and changes only through that setter.
        /// </summary>
        private bool _bulkSave;
        /// <summary>
        /// Public auto-property that starts false; unlike BulkSave it has no explicit backing
        /// field, and setting it has no side effect in this class.
        /// </summary>
        public bool UnitTestMode { get; set; }

        #endregion

        #region ObjectSet fields

        /// <summary>
        /// Each field below is an Entity Framework ObjectSet&lt;T&gt;, the typed query root and the
        /// Add, Attach and DeleteObject entry point for one entity set of this context.
        /// GetObjectSetList reads these sets through their properties, so a set added to this list
        /// is left out of GetObjectSetList unless it is also named there.
        /// </summary>
        private global::System.Data.Objects.ObjectSet<TBottomLocation> _tBottomLocationSet;
        private global::System.Data.Objects.ObjectSet<TTestAof> _tTestAofSet;
        private global::System.Data.Objects.ObjectSet<TTestAof4pt> _tTestAof4ptSet;
        private global::System.Data.Objects.ObjectSet<TLogNameAlias> _tLogNameAliasSet;
        private global::System.Data.Objects.ObjectSet<LogAlias> _logAliasSet;
        private global::System.Data.Objects.ObjectSet<LogNameAlias> _logNameAliasSet;
        private global::System.Data.Objects.ObjectSet<Borehole> _boreholeSet;
        private global::System.Data.Objects.ObjectSet<SharedName> _sharedNameSet;
        private global::System.Data.Objects.ObjectSet<Namespace> _namespaceSet;
        private global::System.Data.Objects.ObjectSet<ProductionVolumeCumulative> _productionVolumeCumulativeSet;
        private global::System.Data.Objects.ObjectSet<Well> _wellSet;
        private global::System.Data.Objects.ObjectSet<Forecast> _forecastSet;
        private global::System.Data.Objects.ObjectSet<ForecastSegment> _forecastSegmentSet;
        private global::System.Data.Objects.ObjectSet<Volume> _volumeSet;
        private global::System.Data.Objects.ObjectSet<VolumePolygon> _volumePolygonSet;
        private global::System.Data.Objects.ObjectSet<VolumeLayerResult> _volumeLayerResultSet;
        private global::System.Data.Objects.ObjectSet<VolumeLayerProperty> _volumeLayerPropertySet;
        private global::System.Data.Objects.ObjectSet<VolumeLayer> _volumeLayerSet;
        private global::System.Data.Objects.ObjectSet<EcoCase> _ecoCaseSet;
        private global::System.Data.Objects.ObjectSet<EcoScenario> _ecoScenarioSet;
        private global::System.Data.Objects.ObjectSet<EcoProductPrice> _ecoProductPriceSet;
        private global::System.Data.Objects.ObjectSet<ObjectLink> _objectLinkSet;
        private global::System.Data.Objects.ObjectSet<ProductionEntity> _productionEntitySet;
        private global::System.Data.Objects.ObjectSet<ProducingField> _producingFieldSet;
        private global::System.Data.Objects.ObjectSet<Symbol> _symbolSet;
        private global::System.Data.Objects.ObjectSet<AuditUser> _auditUserSet;
        private global::System.Data.Objects.ObjectSet<EcoAmountConstraint> _ecoAmountConstraintSet;
        private global::System.Data.Objects.ObjectSet<EcoCapex> _ecoCapexSet;
        private global::System.Data.Objects.ObjectSet<EcoCapexAmortize> _ecoCapexAmortizeSet;
        private global::System.Data.Objects.ObjectSet<EcoCapexDepreciate> _ecoCapexDepreciateSet;
        private global::System.Data.Objects.ObjectSet<EcoInterestConstraint> _ecoInterestConstraintSet;
        private global::System.Data.Objects.ObjectSet<EcoOpex> _ecoOpexSet;
        private global::System.Data.Objects.ObjectSet<EcoProductInterest> _ecoProductInterestSet;
        private global::System.Data.Objects.ObjectSet<EcoProductProduction> _ecoProductProductionSet;
        private global::System.Data.Objects.ObjectSet<EcoScenarioResult> _ecoScenarioResultSet;
        private global::System.Data.Objects.ObjectSet<EcoTax> _ecoTaxSet;
        private global::System.Data.Objects.ObjectSet<EcoTaxConstraint> _ecoTaxConstraintSet;
        private global::System.Data.Objects.ObjectSet<WellVis> _wellVisSet;
        private global::System.Data.Objects.ObjectSet<Survey> _surveySet;
        private global::System.Data.Objects.ObjectSet<SurveyData2D> _surveyData2DSet;
        private global::System.Data.Objects.ObjectSet<SurveyData3D> _surveyData3DSet;
        private global::System.Data.Objects.ObjectSet<SurveyDetails> _surveyDetailsSet;
        private global::System.Data.Objects.ObjectSet<SurveyDetails2> _surveyDetails2Set;
        private global::System.Data.Objects.ObjectSet<SeismicType> _seismicTypeSet;
        private global::System.Data.Objects.ObjectSet<Culture> _cultureSet;
        private global::System.Data.Objects.ObjectSet<SeismicData1> _seismicData1Set;
        private global::System.Data.Objects.ObjectSet<SeismicData2> _seismicData2Set;
        private global::System.Data.Objects.ObjectSet<SeismicData3> _seismicData3Set;
        private global::System.Data.Objects.ObjectSet<SeismicData4> _seismicData4Set;
        private global::System.Data.Objects.ObjectSet<AuthoredName> _authoredNameSet;
        private global::System.Data.Objects.ObjectSet<DisplayInfo> _displayInfoSet;
        private global::System.Data.Objects.ObjectSet<FormationTopName> _formationTopNameSet;
        private global::System.Data.Objects.ObjectSet<SurfacePick> _surfacePickSet;
        private global::System.Data.Objects.ObjectSet<DeviationSurvey> _deviationSurveySet;
        private global::System.Data.Objects.ObjectSet<ActiveDeviation> _activeDeviationSet;
        private global::System.Data.Objects.ObjectSet<TimeDepthData> _timeDepthDataSet;
        private global::System.Data.Objects.ObjectSet<LogData> _logDataSet;
        private global::System.Data.Objects.ObjectSet<ForecastTemplate> _forecastTemplateSet;
        private global::System.Data.Objects.ObjectSet<Geophone> _geophoneSet;
        private global::System.Data.Objects.ObjectSet<TForecast> _tForecastSet;
        private global::System.Data.Objects.ObjectSet<TForecastTemplate> _tForecastTemplateSet;
        private global::System.Data.Objects.ObjectSet<TVolume> _tVolumeSet;
        private global::System.Data.Objects.ObjectSet<TEcoCase> _tEcoCaseSet;
        /// <summary>
        /// Declared like every other set here; no field in this list is treated differently from
        /// the others by the code in this class.
        /// </summary>
        private global::System.Data.Objects.ObjectSet<BaseManagerObject> _baseManagerObjectSet;
        private global::System.Data.Objects.ObjectSet<Grid> _gridSet;
        private global::System.Data.Objects.ObjectSet<SeismicData2D> _seismicData2DSet;
        private global::System.Data.Objects.ObjectSet<SeismicLine2D> _seismicLine2DSet;
        private global::System.Data.Objects.ObjectSet<Fault> _faultSet;
        private global::System.Data.Objects.ObjectSet<FaultPolygon> _faultPolygonSet;
        private global::System.Data.Objects.ObjectSet<VendorKey> _vendorKeySet;
        private global::System.Data.Objects.ObjectSet<CompletionHeader> _completionHeaderSet;
        private global::System.Data.Objects.ObjectSet<TCompletionHeader> _tCompletionHeaderSet;
        private global::System.Data.Objects.ObjectSet<SeismicSurvey3D> _seismicSurvey3DSet;
        private global::System.Data.Objects.ObjectSet<AbsObj> _absObjSet;
        private global::System.Data.Objects.ObjectSet<AbsObjAttrib> _absObjAttribSet;
        private global::System.Data.Objects.ObjectSet<AbsObjAVString> _absObjAVStringSet;
        private global::System.Data.Objects.ObjectSet<AbsObjHeader> _absObjHeaderSet;
        private global::System.Data.Objects.ObjectSet<Surface> _surfaceSet;
        private global::System.Data.Objects.ObjectSet<Zone> _zoneSet;
        private global::System.Data.Objects.ObjectSet<ZoneAttributeDefinition> _zoneAttributeDefinitionSet;
        private global::System.Data.Objects.ObjectSet<ZoneInterval> _zoneIntervalSet;
        private global::System.Data.Objects.ObjectSet<ZoneAttributeFloat> _zoneAttributeFloatSet;
        private global::System.Data.Objects.ObjectSet<TZone> _tZoneSet;
        private global::System.Data.Objects.ObjectSet<TZoneIntervalAV2> _tZoneIntervalAV2Set;
        private global::System.Data.Objects.ObjectSet<ZoneAttributeDate> _zoneAttributeDateSet;
        private global::System.Data.Objects.ObjectSet<ZoneAttributeText> _zoneAttributeTextSet;
        private global::System.Data.Objects.ObjectSet<BoreholeNoteText> _boreholeNoteTextSet;
        private global::System.Data.Objects.ObjectSet<BoreholeNoteAttribute> _boreholeNoteAttributeSet;
        private global::System.Data.Objects.ObjectSet<CoordinateSystem> _coordinateSystemSet;
        private global::System.Data.Objects.ObjectSet<WellFootage> _wellFootageSet;
        private global::System.Data.Objects.ObjectSet<TWellFootage> _tWellFootageSet;
        private global::System.Data.Objects.ObjectSet<BoreholeFootage> _boreholeFootageSet;
        private global::System.Data.Objects.ObjectSet<BoreholeLandingFootage> _boreholeLandingFootageSet;
        private global::System.Data.Objects.ObjectSet<WellLocation> _wellLocationSet;
        private global::System.Data.Objects.ObjectSet<TTestHeader> _tTestHeaderSet;
        private global::System.Data.Objects.ObjectSet<TTestOfInitialPotentialOrProduction> _tTestOfInitialPotentialOrProductionSet;
        private global::System.Data.Objects.ObjectSet<TTestPerforation> _tTestPerforationSet;
        private global::System.Data.Objects.ObjectSet<TTestTreatment> _tTestTreatmentSet;
        private global::System.Data.Objects.ObjectSet<TWellTexas> _tWellTexasSet;
        private global::System.Data.Objects.ObjectSet<WellTexas> _wellTexasSet;
        private global::System.Data.Objects.ObjectSet<BoreholeTexas> _boreholeTexasSet;
        private global::System.Data.Objects.ObjectSet<TTestFormation> _tTestFormationSet;
        private global::System.Data.Objects.ObjectSet<TestFormation> _testFormationSet;
        private global::System.Data.Objects.ObjectSet<TestAof> _testAofSet;
        private global::System.Data.Objects.ObjectSet<TestAof4Point> _testAof4PointSet;
        private global::System.Data.Objects.ObjectSet<TestPipeRecovery> _testPipeRecoverySet;
        private global::System.Data.Objects.ObjectSet<TestMaterialsToSurface> _testMaterialsToSurfaceSet;
        private global::System.Data.Objects.ObjectSet<TWellTownshipRange> _tWellTownshipRangeSet;
        private global::System.Data.Objects.ObjectSet<WellTownshipRange> _wellTownshipRangeSet;
        private global::System.Data.Objects.ObjectSet<BoreholeTownshipRange> _boreholeTownshipRangeSet;
        private global::System.Data.Objects.ObjectSet<TWellOffshore> _tWellOffshoreSet;
        private global::System.Data.Objects.ObjectSet<WellOffshore> _wellOffshoreSet;
        private global::System.Data.Objects.ObjectSet<BoreholeOffshore> _boreholeOffshoreSet;
        private global::System.Data.Objects.ObjectSet<CoreRecoveryOperation> _coreRecoveryOperationSet;
        private global::System.Data.Objects.ObjectSet<CoreDescription> _coreDescriptionSet;
        private global::System.Data.Objects.ObjectSet<TTestMonthlyProduction> _tTestMonthlyProductionSet;
        private global::System.Data.Objects.ObjectSet<TTestSurfacePressure> _tTestSurfacePressureSet;
        private global::System.Data.Objects.ObjectSet<CompletionSqueeze> _completionSqueezeSet;
        private global::System.Data.Objects.ObjectSet<ProductionDispositionHistory> _productionDispositionHistorySet;
        private global::System.Data.Objects.ObjectSet<TCompletionTubing> _tCompletionTubingSet;
        private global::System.Data.Objects.ObjectSet<CompletionTubing> _completionTubingSet;
        private global::System.Data.Objects.ObjectSet<TCompletionPerf> _tCompletionPerfSet;
        private global::System.Data.Objects.ObjectSet<CompletionPerf> _completionPerfSet;
        private global::System.Data.Objects.ObjectSet<DrillCasing> _drillCasingSet;
        private global::System.Data.Objects.ObjectSet<DrillLiner> _drillLinerSet;
        private global::System.Data.Objects.ObjectSet<DrillMudReport> _drillMudReportSet;
        private global::System.Data.Objects.ObjectSet<BottomLocationEvent> _bottomLocationEventSet;
        private global::System.Data.Objects.ObjectSet<TProductionVolumeHistory> _tProductionVolumeHistorySet;
        private global::System.Data.Objects.ObjectSet<TTubingEquipment> _tTubingEquipmentSet;
        private global::System.Data.Objects.ObjectSet<TubingEquipment> _tubingEquipmentSet;
        private global::System.Data.Objects.ObjectSet<TCompletionPacker> _tCompletionPackerSet;
        private global::System.Data.Objects.ObjectSet<CompletionPacker> _completionPackerSet;
        private global::System.Data.Objects.ObjectSet<LogTemplate> _logTemplateSet;
        private global::System.Data.Objects.ObjectSet<TLogTemplate> _tLogTemplateSet;
        private global::System.Data.Objects.ObjectSet<PreferedLogTemplate> _preferedLogTemplateSet;
        private global::System.Data.Objects.ObjectSet<TPointSetAttributes> _tPointSetAttributesSet;
        private global::System.Data.Objects.ObjectSet<PointSetAttributes> _pointSetAttributesSet;
        private global::System.Data.Objects.ObjectSet<TControlPointSet> _tControlPointSetSet;
        private global::System.Data.Objects.ObjectSet<Horizon> _horizonSet;
        private global::System.Data.Objects.ObjectSet<FormationTopPick> _formationTopPickSet;
        private global::System.Data.Objects.ObjectSet<SeismicData3D> _seismicData3DSet;
        private global::System.Data.Objects.ObjectSet<DatumShift> _datumShiftSet;
        private global::System.Data.Objects.ObjectSet<DatumShiftDetail> _datumShiftDetailSet;
        private global::System.Data.Objects.ObjectSet<DrillObjective> _drillObjectiveSet;
        private global::System.Data.Objects.ObjectSet<DrillLog> _drillLogSet;
        private global::System.Data.Objects.ObjectSet<DrillShow> _drillShowSet;
        private global::System.Data.Objects.ObjectSet<DrillLostCirculation> _drillLostCirculationSet;
        private global::System.Data.Objects.ObjectSet<BoreholeRemark> _boreholeRemarkSet;
        private global::System.Data.Objects.ObjectSet<TComment> _tCommentSet;
        private global::System.Data.Objects.ObjectSet<WellPlan> _wellPlanSet;
        private global::System.Data.Objects.ObjectSet<WellPlanPoint> _wellPlanPointSet;
        private global::System.Data.Objects.ObjectSet<FaultCutName> _faultCutNameSet;
        private global::System.Data.Objects.ObjectSet<FaultCutPick> _faultCutPickSet;
        private global::System.Data.Objects.ObjectSet<TWellPlanPoint> _tWellPlanPointSet;
        private global::System.Data.Objects.ObjectSet<County> _countySet;
        private global::System.Data.Objects.ObjectSet<Source> _sourceSet;
        private global::System.Data.Objects.ObjectSet<State> _stateSet;
        private global::System.Data.Objects.ObjectSet<Country> _countrySet;
        private global::System.Data.Objects.ObjectSet<Unit> _unitSet;
        private global::System.Data.Objects.ObjectSet<TestBottomHolePressure> _testBottomHolePressureSet;
        private global::System.Data.Objects.ObjectSet<ControlPointSet3D> _controlPointSet3DSet;
        private global::System.Data.Objects.ObjectSet<CoreAnalysis> _coreAnalysisSet;
        private global::System.Data.Objects.ObjectSet<CompletionTreatment> _completionTreatmentSet;
        private global::System.Data.Objects.ObjectSet<TWellNEandOhio> _tWellNEandOhioSet;
        private global::System.Data.Objects.ObjectSet<WellNEandOhio> _wellNEandOhioSet;
        private global::System.Data.Objects.ObjectSet<BoreholeNEandOhio> _boreholeNEandOhioSet;
        private global::System.Data.Objects.ObjectSet<TTestBottomHolePressure> _tTestBottomHolePressureSet;
        private global::System.Data.Objects.ObjectSet<TestSurfacePressure> _testSurfacePressureSet;
        private global::System.Data.Objects.ObjectSet<LogType> _logTypeSet;
        private global::System.Data.Objects.ObjectSet<LogCurveName> _logCurveNameSet;
        private global::System.Data.Objects.ObjectSet<Folder> _folderSet;
        private global::System.Data.Objects.ObjectSet<RasterLogSection> _rasterLogSectionSet;
        private global::System.Data.Objects.ObjectSet<RasterLogFile> _rasterLogFileSet;
        private global::System.Data.Objects.ObjectSet<RasterLogDepthCalibration> _rasterLogDepthCalibrationSet;
        private global::System.Data.Objects.ObjectSet<TRasterLogTrack> _tRasterLogTrackSet;
        private global::System.Data.Objects.ObjectSet<RasterLogTrack> _rasterLogTrackSet;
        private global::System.Data.Objects.ObjectSet<IntervalName> _intervalNameSet;
        private global::System.Data.Objects.ObjectSet<IntervalRecord> _intervalRecordSet;
        private global::System.Data.Objects.ObjectSet<IntervalRuleGroup> _intervalRuleGroupSet;
        private global::System.Data.Objects.ObjectSet<RuleGroup> _ruleGroupSet;
        private global::System.Data.Objects.ObjectSet<RuleFeature> _ruleFeatureSet;
        private global::System.Data.Objects.ObjectSet<RuleElement> _ruleElementSet;
        private global::System.Data.Objects.ObjectSet<IntervalAttribute> _intervalAttributeSet;
        private global::System.Data.Objects.ObjectSet<DisplayAttribute> _displayAttributeSet;
        private global::System.Data.Objects.ObjectSet<RuleTextSetting> _ruleTextSettingSet;
        private global::System.Data.Objects.ObjectSet<RulePatternSetting> _rulePatternSettingSet;
        private global::System.Data.Objects.ObjectSet<RuleSymbolSetting> _ruleSymbolSettingSet;
        private global::System.Data.Objects.ObjectSet<RuleLineSetting> _ruleLineSettingSet;
        private global::System.Data.Objects.ObjectSet<IntervalNumericValue> _intervalNumericValueSet;
        private global::System.Data.Objects.ObjectSet<TIntervalDateTimeValue> _tIntervalDateTimeValueSet;
        private global::System.Data.Objects.ObjectSet<IntervalTimeValue> _intervalTimeValueSet;
        private global::System.Data.Objects.ObjectSet<IntervalDateTimeValue> _intervalDateTimeValueSet;
        private global::System.Data.Objects.ObjectSet<IntervalTextValue> _intervalTextValueSet;
        private global::System.Data.Objects.ObjectSet<TZoneAttributeDefinition> _tZoneAttributeDefinitionSet;
        private global::System.Data.Objects.ObjectSet<ProducingReservoir> _producingReservoirSet;
        private global::System.Data.Objects.ObjectSet<SharedNameBase> _sharedNameBaseSet;
        private global::System.Data.Objects.ObjectSet<ProductionFlowHistory> _productionFlowHistorySet;
        private global::System.Data.Objects.ObjectSet<RasterLogName> _rasterLogNameSet;
        private global::System.Data.Objects.ObjectSet<ProductionVolumeHistory> _productionVolumeHistorySet;
        private global::System.Data.Objects.ObjectSet<ProductionImportedCumulative> _productionImportedCumulativeSet;
        private global::System.Data.Objects.ObjectSet<ProductionCumulativeCustomized> _productionCumulativeCustomizedSet;
        private global::System.Data.Objects.ObjectSet<ProductionCumulativeTotal> _productionCumulativeTotalSet;
        private global::System.Data.Objects.ObjectSet<PickedIntervalName> _pickedIntervalNameSet;
        private global::System.Data.Objects.ObjectSet<PickedInterval> _pickedIntervalSet;
        private global::System.Data.Objects.ObjectSet<CoreFormation> _coreFormationSet;
        private global::System.Data.Objects.ObjectSet<CoreSampleAnalysis> _coreSampleAnalysisSet;
        private global::System.Data.Objects.ObjectSet<CompositeLogName> _compositeLogNameSet;
        private global::System.Data.Objects.ObjectSet<CoreSampleDescription> _coreSampleDescriptionSet;
        private global::System.Data.Objects.ObjectSet<CompositeLogAttribute> _compositeLogAttributeSet;
        private global::System.Data.Objects.ObjectSet<CompositeLogInterval> _compositeLogIntervalSet;
        private global::System.Data.Objects.ObjectSet<FormationTestHeader> _formationTestHeaderSet;
        private global::System.Data.Objects.ObjectSet<ProductionTestHeader> _productionTestHeaderSet;
        private global::System.Data.Objects.ObjectSet<TestMonthlyProduction> _testMonthlyProductionSet;
        private global::System.Data.Objects.ObjectSet<TestInitialPotential> _testInitialPotentialSet;
        private global::System.Data.Objects.ObjectSet<TestInitialPotentialPerforation> _testInitialPotentialPerforationSet;
        private global::System.Data.Objects.ObjectSet<TestProduction> _testProductionSet;
        private global::System.Data.Objects.ObjectSet<TestInitialPotentialTreatment> _testInitialPotentialTreatmentSet;
        private global::System.Data.Objects.ObjectSet<TestProductionTreatment> _testProductionTreatmentSet;
        private global::System.Data.Objects.ObjectSet<TestProductionPerforation> _testProductionPerforationSet;
        private global::System.Data.Objects.ObjectSet<Synthetic> _syntheticSet;
        private global::System.Data.Objects.ObjectSet<TSynthetic> _tSyntheticSet;
        private global::System.Data.Objects.ObjectSet<Contour> _contourSet;
        private global::System.Data.Objects.ObjectSet<WellSubset> _wellSubsetSet;
        private global::System.Data.Objects.ObjectSet<FormationTopAlias> _formationTopAliasSet;
        private global::System.Data.Objects.ObjectSet<WellSubsetSpatial> _wellSubsetSpatialSet;
        private global::System.Data.Objects.ObjectSet<TWellSubset> _tWellSubsetSet;
        private global::System.Data.Objects.ObjectSet<RasterLogAlias> _rasterLogAliasSet;
        private global::System.Data.Objects.ObjectSet<RasterLogNameAlias> _rasterLogNameAliasSet;
        private global::System.Data.Objects.ObjectSet<LineSetting> _lineSettingSet;
        private global::System.Data.Objects.ObjectSet<SymbolSetting> _symbolSettingSet;
        private global::System.Data.Objects.ObjectSet<FaultPolyline> _faultPolylineSet;
        private global::System.Data.Objects.ObjectSet<RasterLogAliasParam> _rasterLogAliasParamSet;
        private global::System.Data.Objects.ObjectSet<FaultPolylineName> _faultPolylineNameSet;
        private global::System.Data.Objects.ObjectSet<FaultPolylineSubSet> _faultPolylineSubSetSet;
        private global::System.Data.Objects.ObjectSet<FaultPolylineSubSetSetting> _faultPolylineSubSetSettingSet;
        private global::System.Data.Objects.ObjectSet<Geobody> _geobodySet;
        /// <summary>
        /// Last set field; GetObjectSetList ends with the same set, so a new field placed after
        /// this one also needs a matching entry at the end of that list.
        /// </summary>
        private global::System.Data.Objects.ObjectSet<GeobodyAttribute> _geobodyAttributeSet;

        #endregion

        /// <summary>
        /// Read-only internal view of _common; it returns the field as stored, with no lazy
        /// creation and no null check.
        /// </summary>
        internal ICommonContext Common { get { return _common; } }

        /// <summary>
        /// Internal only, so it is not part of the interfaces this class implements; the getter and
        /// setter just read and write _bulkSave, with no other side effect and no locking.
        /// </summary>
        internal bool BulkSave {
            get { return _bulkSave; }
            set { _bulkSave = value; }
        }

        #region Entity SnapshotDictionary implementation

        /// <summary>
        /// Get a collection of all entity object sets in the entity context
        /// </summary>
        /// <returns>A collection containing the in-memory listing of all entity object sets that have been fetched from the persistent data source
        /// and are being change-tracked.</returns>
        public System.Collections.ObjectModel.Collection<object> GetObjectSetList() {
            // Builds a new collection on every call with a collection initializer, which calls Add
            // once per entry in the order written, so callers always see the sets in this textual
            // order. Each property is read once per call. Elements are typed as object because
            // each ObjectSet<T> has a different T, so callers must cast or use non-generic
            // interfaces such as IQueryable to work with them. The collection holds the ObjectSet
            // objects themselves, not entities; enumerating one of them runs a query against the
            // store. Because the collection is fresh each time, adding or removing items in it
            // does not change the context.
            return new System.Collections.ObjectModel.Collection<object>() {
                TBottomLocationSet,
                TTestAofSet,
                TTestAof4ptSet,
                TLogNameAliasSet,
                LogAliasSet,
                LogNameAliasSet,
                BoreholeSet,
                SharedNameSet,
                NamespaceSet,
                ProductionVolumeCumulativeSet,
                WellSet,
                ForecastSet,
                ForecastSegmentSet,
                VolumeSet,
                VolumePolygonSet,
                VolumeLayerResultSet,
                VolumeLayerPropertySet,
                VolumeLayerSet,
                EcoCaseSet,
                EcoScenarioSet,
                EcoProductPriceSet,
                ObjectLinkSet,
                ProductionEntitySet,
                ProducingFieldSet,
                SymbolSet,
                AuditUserSet,
                EcoAmountConstraintSet,
                EcoCapexSet,
                EcoCapexAmortizeSet,
                EcoCapexDepreciateSet,
                EcoInterestConstraintSet,
                EcoOpexSet,
                EcoProductInterestSet,
                EcoProductProductionSet,
                EcoScenarioResultSet,
                EcoTaxSet,
                EcoTaxConstraintSet,
                WellVisSet,
                SurveySet,
                SurveyData2DSet,
                SurveyData3DSet,
                SurveyDetailsSet,
                SurveyDetails2Set,
                SeismicTypeSet,
                CultureSet,
                SeismicData1Set,
                SeismicData2Set,
                SeismicData3Set,
                SeismicData4Set,
                AuthoredNameSet,
                DisplayInfoSet,
                FormationTopNameSet,
                SurfacePickSet,
                DeviationSurveySet,
                ActiveDeviationSet,
                TimeDepthDataSet,
                LogDataSet,
                ForecastTemplateSet,
                GeophoneSet,
                TForecastSet,
                TForecastTemplateSet,
                TVolumeSet,
                TEcoCaseSet,
                BaseManagerObjectSet,
                GridSet,
                SeismicData2DSet,
                SeismicLine2DSet,
                FaultSet,
                FaultPolygonSet,
                VendorKeySet,
                CompletionHeaderSet,
                TCompletionHeaderSet,
                SeismicSurvey3DSet,
                AbsObjSet,
                AbsObjAttribSet,
                AbsObjAVStringSet,
                AbsObjHeaderSet,
                SurfaceSet,
                ZoneSet,
                ZoneAttributeDefinitionSet,
                ZoneIntervalSet,
                ZoneAttributeFloatSet,
                TZoneSet,
                TZoneIntervalAV2Set,
                ZoneAttributeDateSet,
                ZoneAttributeTextSet,
                BoreholeNoteTextSet,
                BoreholeNoteAttributeSet,
                CoordinateSystemSet,
                WellFootageSet,
                TWellFootageSet,
                BoreholeFootageSet,
                BoreholeLandingFootageSet,
                WellLocationSet,
                TTestHeaderSet,
                TTestOfInitialPotentialOrProductionSet,
                TTestPerforationSet,
                TTestTreatmentSet,
                TWellTexasSet,
                WellTexasSet,
                BoreholeTexasSet,
                TTestFormationSet,
                TestFormationSet,
                TestAofSet,
                TestAof4PointSet,
                TestPipeRecoverySet,
                TestMaterialsToSurfaceSet,
                TWellTownshipRangeSet,
                WellTownshipRangeSet,
                BoreholeTownshipRangeSet,
                TWellOffshoreSet,
                WellOffshoreSet,
                BoreholeOffshoreSet,
                CoreRecoveryOperationSet,
                CoreDescriptionSet,
                TTestMonthlyProductionSet,
                TTestSurfacePressureSet,
                CompletionSqueezeSet,
                ProductionDispositionHistorySet,
                TCompletionTubingSet,
                CompletionTubingSet,
                TCompletionPerfSet,
                CompletionPerfSet,
                DrillCasingSet,
                DrillLinerSet,
                DrillMudReportSet,
                BottomLocationEventSet,
                TProductionVolumeHistorySet,
                TTubingEquipmentSet,
                TubingEquipmentSet,
                TCompletionPackerSet,
                CompletionPackerSet,
                LogTemplateSet,
                TLogTemplateSet,
                PreferedLogTemplateSet,
                TPointSetAttributesSet,
                PointSetAttributesSet,
                TControlPointSetSet,
                HorizonSet,
                FormationTopPickSet,
                SeismicData3DSet,
                DatumShiftSet,
                DatumShiftDetailSet,
                DrillObjectiveSet,
                DrillLogSet,
                DrillShowSet,
                DrillLostCirculationSet,
                BoreholeRemarkSet,
                TCommentSet,
                WellPlanSet,
                WellPlanPointSet,
                FaultCutNameSet,
                FaultCutPickSet,
                TWellPlanPointSet,
                CountySet,
                SourceSet,
                StateSet,
                CountrySet,
                UnitSet,
                TestBottomHolePressureSet,
                ControlPointSet3DSet,
                CoreAnalysisSet,
                CompletionTreatmentSet,
                TWellNEandOhioSet,
                WellNEandOhioSet,
                BoreholeNEandOhioSet,
                TTestBottomHolePressureSet,
                TestSurfacePressureSet,
                LogTypeSet,
                LogCurveNameSet,
                FolderSet,
                RasterLogSectionSet,
                RasterLogFileSet,
                RasterLogDepthCalibrationSet,
                TRasterLogTrackSet,
                RasterLogTrackSet,
                IntervalNameSet,
                IntervalRecordSet,
                IntervalRuleGroupSet,
                RuleGroupSet,
                RuleFeatureSet,
                RuleElementSet,
                IntervalAttributeSet,
                DisplayAttributeSet,
                RuleTextSettingSet,
                RulePatternSettingSet,
                RuleSymbolSettingSet,
                RuleLineSettingSet,
                IntervalNumericValueSet,
                TIntervalDateTimeValueSet,
                IntervalTimeValueSet,
                IntervalDateTimeValueSet,
                IntervalTextValueSet,
                TZoneAttributeDefinitionSet,
                ProducingReservoirSet,
                SharedNameBaseSet,
                ProductionFlowHistorySet,
                RasterLogNameSet,
                ProductionVolumeHistorySet,
                ProductionImportedCumulativeSet,
                ProductionCumulativeCustomizedSet,
                ProductionCumulativeTotalSet,
                PickedIntervalNameSet,
                PickedIntervalSet,
                CoreFormationSet,
                CoreSampleAnalysisSet,
                CompositeLogNameSet,
                CoreSampleDescriptionSet,
                CompositeLogAttributeSet,
                CompositeLogIntervalSet,
                FormationTestHeaderSet,
                ProductionTestHeaderSet,
                TestMonthlyProductionSet,
                TestInitialPotentialSet,
                TestInitialPotentialPerforationSet,
                TestProductionSet,
                TestInitialPotentialTreatmentSet,
                TestProductionTreatmentSet,
                TestProductionPerforationSet,
                SyntheticSet,
                TSyntheticSet,
                ContourSet,
                WellSubsetSet,
                FormationTopAliasSet,
                WellSubsetSpatialSet,
                TWellSubsetSet,
                RasterLogAliasSet,
                RasterLogNameAliasSet,
                LineSettingSet,
                SymbolSettingSet,
                FaultPolylineSet,
                RasterLogAliasParamSet,
                FaultPolylineNameSet,
                FaultPolylineSubSetSet,
                FaultPolylineSubSetSettingSet,
                GeobodySet,
                GeobodyAttributeSet
            };
        }

        #endregion

        #region ICallemexSelfTrackingContext implementation

        /// <summary>
        /// Start tracking this context when we dispose it
        /// </summary>
        public void StartTrackingOnDispose() {
            // Forwards to the private hook with no arguments and returns nothing. Any behaviour
            // for this interface method belongs in OnStartTrackingOnDispose, so callers need no
            // change when that hook changes.
            OnStartTrackingOnDispose();
        }

        /// <summary>
        /// Takes no arguments and touches no fields, so calling it more than once gives the same
        /// result as calling it once.
        /// </summary>
        private void OnStartTrackingOnDispose() {
        }

        /// <summary>
        /// Replace temporary UniqueId with the database sequence-generated value.
        /// </summary>
        /// <param name="entity">Entity that we are going to Save</param>
        public void SetNextID(CallemexEntity entity) {
            // Passes the entity straight to the shared context without any check or copy; getting
            // the sequence value and writing it into the entity happen there. The call goes
            // through Common, so _common must already be set.
            Common.SetNextID(entity);
        }

        /// <summary>
        /// call database sequence to reserve a range of Ids for entities being created
        /// </summary>
        /// <param name="entity">Entity that we are going to save</param>
        /// <param name="idCount">Number of Ids we want to reserve</param>
        public void ReserveRangeOfIds(CallemexEntity entity, int idCount) {
            // Both arguments go to the shared context unchanged; idCount is not validated here, so
            // a zero or negative count reaches Common as given. Like SetNextID, this needs _common
            // to be set first.
            Common.ReserveRangeOfIds(entity, idCount);
        }

        /// <summary>
        /// Exposes the ApplyChanges method to enable the tracing of related entities in services like WCF. Normally the 
        ///  call to ApplyChanges is called by the public ApplyChanges method exposed by the actual self-tracking context.
        /// </summary>
        /// <param name="entity">The self-tracking enity to apply</param>
        public void ApplyChanges(Callemex.Data.Objects.ICallemexEntity entity) {
            // A fresh ObjectContextWrapper is created around this context on every call and is not
            // kept, so no wrapper state carries over from one ApplyChanges call to the next. The
            // entity is passed through without a null check, and the work of applying its tracked
            // changes to this context is done by the wrapper.
            new Callemex.Data.Objects.ObjectContextWrapper(this).ApplyChanges(entity);
        }

        #endregion

    }

    #endregion

}
