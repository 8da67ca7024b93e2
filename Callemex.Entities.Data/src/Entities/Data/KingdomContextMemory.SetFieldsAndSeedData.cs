#pragma warning disable 1591

namespace Callemex.Entities.Data
{
	using System;
	using System.Data;
	using System.Data.Objects;
    using System.Data.Metadata.Edm;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Globalization;
    using System.IO;
	using System.Diagnostics.CodeAnalysis;
	using System.CodeDom.Compiler;
	using GARRALIN.Kingdom.POCO;
    using Callemex.Data;
    using Callemex.Data.Objects;
    using Callemex.Entities;
    using Callemex.Entities.Files;
	using Callemex.Entities.Data;

	[ExcludeFromCodeCoverage]
	[GeneratedCode("EntityFramework T4 Template","Visual Studio 2010")]



	#region Contexts
	
	internal partial class KingdomContextMemory : MemoryObjectContext, IKingdomContext, IFileContext, ICurrentAuthor
	{
		#region Constructors
		
		public const string ConnectionStringName = "name=KingdomContext";
		public const string ContainerName = "KingdomContext";

		//Added to useful sets in the context.
		private const string _logDataNameSpace = "LogData";
		private const string _logTypeNameSpace = "LogType";

		private ICommonContext _common;
		private bool _bulkSave = false;

        private bool _unitTestMode;

		#endregion
			
		#region ObjectSet Properties
		
		private MemoryObjectSet<TBottomLocation> _tBottomLocationSet;
		private MemoryObjectSet<TTestAof> _tTestAofSet;
		private MemoryObjectSet<TTestAof4pt> _tTestAof4ptSet;
		private MemoryObjectSet<TLogNameAlias> _tLogNameAliasSet;
		private MemoryObjectSet<LogAlias> _logAliasSet;
		private MemoryObjectSet<LogNameAlias> _logNameAliasSet;
		private MemoryObjectSet<Borehole> _boreholeSet;
		private MemoryObjectSet<SharedName> _sharedNameSet;
		private MemoryObjectSet<Namespace> _namespaceSet;
		private MemoryObjectSet<ProductionVolumeCumulative> _productionVolumeCumulativeSet;
		private MemoryObjectSet<Well> _wellSet;
		private MemoryObjectSet<Forecast> _forecastSet;
		private MemoryObjectSet<ForecastSegment> _forecastSegmentSet;
		private MemoryObjectSet<Volume> _volumeSet;
		private MemoryObjectSet<VolumePolygon> _volumePolygonSet;
		private MemoryObjectSet<VolumeLayerResult> _volumeLayerResultSet;
		private MemoryObjectSet<VolumeLayerProperty> _volumeLayerPropertySet;
		private MemoryObjectSet<VolumeLayer> _volumeLayerSet;
		private MemoryObjectSet<EcoCase> _ecoCaseSet;
		private MemoryObjectSet<EcoScenario> _ecoScenarioSet;
		private MemoryObjectSet<EcoProductPrice> _ecoProductPriceSet;
		private MemoryObjectSet<ObjectLink> _objectLinkSet;
		private MemoryObjectSet<ProductionEntity> _productionEntitySet;
		private MemoryObjectSet<ProducingField> _producingFieldSet;
		private MemoryObjectSet<Symbol> _symbolSet;
		private MemoryObjectSet<AuditUser> _auditUserSet;
		private MemoryObjectSet<EcoAmountConstraint> _ecoAmountConstraintSet;
		private MemoryObjectSet<EcoCapex> _ecoCapexSet;
		private MemoryObjectSet<EcoCapexAmortize> _ecoCapexAmortizeSet;
		private MemoryObjectSet<EcoCapexDepreciate> _ecoCapexDepreciateSet;
		private MemoryObjectSet<EcoInterestConstraint> _ecoInterestConstraintSet;
		private MemoryObjectSet<EcoOpex> _ecoOpexSet;
		private MemoryObjectSet<EcoProductInterest> _ecoProductInterestSet;
		private MemoryObjectSet<EcoProductProduction> _ecoProductProductionSet;
		private MemoryObjectSet<EcoScenarioResult> _ecoScenarioResultSet;
		private MemoryObjectSet<EcoTax> _ecoTaxSet;
		private MemoryObjectSet<EcoTaxConstraint> _ecoTaxConstraintSet;
		private MemoryObjectSet<WellVis> _wellVisSet;
		private MemoryObjectSet<Survey> _surveySet;
		private MemoryObjectSet<SurveyData2D> _surveyData2DSet;
		private MemoryObjectSet<SurveyData3D> _surveyData3DSet;
		private MemoryObjectSet<SurveyDetails> _surveyDetailsSet;
		private MemoryObjectSet<SurveyDetails2> _surveyDetails2Set;
		private MemoryObjectSet<SeismicType> _seismicTypeSet;
		private MemoryObjectSet<Culture> _cultureSet;
		private MemoryObjectSet<SeismicData1> _seismicData1Set;
		private MemoryObjectSet<SeismicData2> _seismicData2Set;
		private MemoryObjectSet<SeismicData3> _seismicData3Set;
		private MemoryObjectSet<SeismicData4> _seismicData4Set;
		private MemoryObjectSet<AuthoredName> _authoredNameSet;
		private MemoryObjectSet<DisplayInfo> _displayInfoSet;
		private MemoryObjectSet<FormationTopName> _formationTopNameSet;
		private MemoryObjectSet<SurfacePick> _surfacePickSet;
		private MemoryObjectSet<DeviationSurvey> _deviationSurveySet;
		private MemoryObjectSet<ActiveDeviation> _activeDeviationSet;
		private MemoryObjectSet<TimeDepthData> _timeDepthDataSet;
		private MemoryObjectSet<LogData> _logDataSet;
		private MemoryObjectSet<ForecastTemplate> _forecastTemplateSet;
		private MemoryObjectSet<Geophone> _geophoneSet;
		private MemoryObjectSet<TForecast> _tForecastSet;
		private MemoryObjectSet<TForecastTemplate> _tForecastTemplateSet;
		private MemoryObjectSet<TVolume> _tVolumeSet;
		private MemoryObjectSet<TEcoCase> _tEcoCaseSet;
		private MemoryObjectSet<BaseManagerObject> _baseManagerObjectSet;
		private MemoryObjectSet<Grid> _gridSet;
		private MemoryObjectSet<SeismicData2D> _seismicData2DSet;
		private MemoryObjectSet<SeismicLine2D> _seismicLine2DSet;
		private MemoryObjectSet<Fault> _faultSet;
		private MemoryObjectSet<FaultPolygon> _faultPolygonSet;
		private MemoryObjectSet<VendorKey> _vendorKeySet;
		private MemoryObjectSet<CompletionHeader> _completionHeaderSet;
		private MemoryObjectSet<TCompletionHeader> _tCompletionHeaderSet;
		private MemoryObjectSet<SeismicSurvey3D> _seismicSurvey3DSet;
		private MemoryObjectSet<AbsObj> _absObjSet;
		private MemoryObjectSet<AbsObjAttrib> _absObjAttribSet;
		private MemoryObjectSet<AbsObjAVString> _absObjAVStringSet;
		private MemoryObjectSet<AbsObjHeader> _absObjHeaderSet;
		private MemoryObjectSet<Surface> _surfaceSet;
		private MemoryObjectSet<Zone> _zoneSet;
		private MemoryObjectSet<ZoneAttributeDefinition> _zoneAttributeDefinitionSet;
		private MemoryObjectSet<ZoneInterval> _zoneIntervalSet;
		private MemoryObjectSet<ZoneAttributeFloat> _zoneAttributeFloatSet;
		private MemoryObjectSet<TZone> _tZoneSet;
		private MemoryObjectSet<TZoneIntervalAV2> _tZoneIntervalAV2Set;
		private MemoryObjectSet<ZoneAttributeDate> _zoneAttributeDateSet;
		private MemoryObjectSet<ZoneAttributeText> _zoneAttributeTextSet;
		private MemoryObjectSet<BoreholeNoteText> _boreholeNoteTextSet;
		private MemoryObjectSet<BoreholeNoteAttribute> _boreholeNoteAttributeSet;
		private MemoryObjectSet<CoordinateSystem> _coordinateSystemSet;
		private MemoryObjectSet<WellFootage> _wellFootageSet;
		private MemoryObjectSet<TWellFootage> _tWellFootageSet;
		private MemoryObjectSet<BoreholeFootage> _boreholeFootageSet;
		private MemoryObjectSet<BoreholeLandingFootage> _boreholeLandingFootageSet;
		private MemoryObjectSet<WellLocation> _wellLocationSet;
		private MemoryObjectSet<TTestHeader> _tTestHeaderSet;
		private MemoryObjectSet<TTestOfInitialPotentialOrProduction> _tTestOfInitialPotentialOrProductionSet;
		private MemoryObjectSet<TTestPerforation> _tTestPerforationSet;
		private MemoryObjectSet<TTestTreatment> _tTestTreatmentSet;
		private MemoryObjectSet<TWellTexas> _tWellTexasSet;
		private MemoryObjectSet<WellTexas> _wellTexasSet;
		private MemoryObjectSet<BoreholeTexas> _boreholeTexasSet;
		private MemoryObjectSet<TTestFormation> _tTestFormationSet;
		private MemoryObjectSet<TestFormation> _testFormationSet;
		private MemoryObjectSet<TestAof> _testAofSet;
		private MemoryObjectSet<TestAof4Point> _testAof4PointSet;
		private MemoryObjectSet<TestPipeRecovery> _testPipeRecoverySet;
		private MemoryObjectSet<TestMaterialsToSurface> _testMaterialsToSurfaceSet;
		private MemoryObjectSet<TWellTownshipRange> _tWellTownshipRangeSet;
		private MemoryObjectSet<WellTownshipRange> _wellTownshipRangeSet;
		private MemoryObjectSet<BoreholeTownshipRange> _boreholeTownshipRangeSet;
		private MemoryObjectSet<TWellOffshore> _tWellOffshoreSet;
		private MemoryObjectSet<WellOffshore> _wellOffshoreSet;
		private MemoryObjectSet<BoreholeOffshore> _boreholeOffshoreSet;
		private MemoryObjectSet<CoreRecoveryOperation> _coreRecoveryOperationSet;
		private MemoryObjectSet<CoreDescription> _coreDescriptionSet;
		private MemoryObjectSet<TTestMonthlyProduction> _tTestMonthlyProductionSet;
		private MemoryObjectSet<TTestSurfacePressure> _tTestSurfacePressureSet;
		private MemoryObjectSet<CompletionSqueeze> _completionSqueezeSet;
		private MemoryObjectSet<ProductionDispositionHistory> _productionDispositionHistorySet;
		private MemoryObjectSet<TCompletionTubing> _tCompletionTubingSet;
		private MemoryObjectSet<CompletionTubing> _completionTubingSet;
		private MemoryObjectSet<TCompletionPerf> _tCompletionPerfSet;
		private MemoryObjectSet<CompletionPerf> _completionPerfSet;
		private MemoryObjectSet<DrillCasing> _drillCasingSet;
		private MemoryObjectSet<DrillLiner> _drillLinerSet;
		private MemoryObjectSet<DrillMudReport> _drillMudReportSet;
		private MemoryObjectSet<BottomLocationEvent> _bottomLocationEventSet;
		private MemoryObjectSet<TProductionVolumeHistory> _tProductionVolumeHistorySet;
		private MemoryObjectSet<TTubingEquipment> _tTubingEquipmentSet;
		private MemoryObjectSet<TubingEquipment> _tubingEquipmentSet;
		private MemoryObjectSet<TCompletionPacker> _tCompletionPackerSet;
		private MemoryObjectSet<CompletionPacker> _completionPackerSet;
		private MemoryObjectSet<LogTemplate> _logTemplateSet;
		private MemoryObjectSet<TLogTemplate> _tLogTemplateSet;
		private MemoryObjectSet<PreferedLogTemplate> _preferedLogTemplateSet;
		private MemoryObjectSet<TPointSetAttributes> _tPointSetAttributesSet;
		private MemoryObjectSet<PointSetAttributes> _pointSetAttributesSet;
		private MemoryObjectSet<TControlPointSet> _tControlPointSetSet;
		private MemoryObjectSet<Horizon> _horizonSet;
		private MemoryObjectSet<FormationTopPick> _formationTopPickSet;
		private MemoryObjectSet<SeismicData3D> _seismicData3DSet;
		private MemoryObjectSet<DatumShift> _datumShiftSet;
		private MemoryObjectSet<DatumShiftDetail> _datumShiftDetailSet;
		private MemoryObjectSet<DrillObjective> _drillObjectiveSet;
		private MemoryObjectSet<DrillLog> _drillLogSet;
		private MemoryObjectSet<DrillShow> _drillShowSet;
		private MemoryObjectSet<DrillLostCirculation> _drillLostCirculationSet;
		private MemoryObjectSet<BoreholeRemark> _boreholeRemarkSet;
		private MemoryObjectSet<TComment> _tCommentSet;
		private MemoryObjectSet<WellPlan> _wellPlanSet;
		private MemoryObjectSet<WellPlanPoint> _wellPlanPointSet;
		private MemoryObjectSet<FaultCutName> _faultCutNameSet;
		private MemoryObjectSet<FaultCutPick> _faultCutPickSet;
		private MemoryObjectSet<TWellPlanPoint> _tWellPlanPointSet;
		private MemoryObjectSet<County> _countySet;
		private MemoryObjectSet<Source> _sourceSet;
		private MemoryObjectSet<State> _stateSet;
		private MemoryObjectSet<Country> _countrySet;
		private MemoryObjectSet<Unit> _unitSet;
		private MemoryObjectSet<TestBottomHolePressure> _testBottomHolePressureSet;
		private MemoryObjectSet<ControlPointSet3D> _controlPointSet3DSet;
		private MemoryObjectSet<CoreAnalysis> _coreAnalysisSet;
		private MemoryObjectSet<CompletionTreatment> _completionTreatmentSet;
		private MemoryObjectSet<TWellNEandOhio> _tWellNEandOhioSet;
		private MemoryObjectSet<WellNEandOhio> _wellNEandOhioSet;
		private MemoryObjectSet<BoreholeNEandOhio> _boreholeNEandOhioSet;
		private MemoryObjectSet<TTestBottomHolePressure> _tTestBottomHolePressureSet;
		private MemoryObjectSet<TestSurfacePressure> _testSurfacePressureSet;
		private MemoryObjectSet<LogType> _logTypeSet;
		private MemoryObjectSet<LogCurveName> _logCurveNameSet;
		private MemoryObjectSet<Folder> _folderSet;
		private MemoryObjectSet<RasterLogSection> _rasterLogSectionSet;
		private MemoryObjectSet<RasterLogFile> _rasterLogFileSet;
		private MemoryObjectSet<RasterLogDepthCalibration> _rasterLogDepthCalibrationSet;
		private MemoryObjectSet<TRasterLogTrack> _tRasterLogTrackSet;
		private MemoryObjectSet<RasterLogTrack> _rasterLogTrackSet;
		private MemoryObjectSet<IntervalName> _intervalNameSet;
		private MemoryObjectSet<IntervalRecord> _intervalRecordSet;
		private MemoryObjectSet<IntervalRuleGroup> _intervalRuleGroupSet;
		private MemoryObjectSet<RuleGroup> _ruleGroupSet;
		private MemoryObjectSet<RuleFeature> _ruleFeatureSet;
		private MemoryObjectSet<RuleElement> _ruleElementSet;
		private MemoryObjectSet<IntervalAttribute> _intervalAttributeSet;
		private MemoryObjectSet<DisplayAttribute> _displayAttributeSet;
		private MemoryObjectSet<RuleTextSetting> _ruleTextSettingSet;
		private MemoryObjectSet<RulePatternSetting> _rulePatternSettingSet;
		private MemoryObjectSet<RuleSymbolSetting> _ruleSymbolSettingSet;
		private MemoryObjectSet<RuleLineSetting> _ruleLineSettingSet;
		private MemoryObjectSet<IntervalNumericValue> _intervalNumericValueSet;
		private MemoryObjectSet<TIntervalDateTimeValue> _tIntervalDateTimeValueSet;
		private MemoryObjectSet<IntervalTimeValue> _intervalTimeValueSet;
		private MemoryObjectSet<IntervalDateTimeValue> _intervalDateTimeValueSet;
		private MemoryObjectSet<IntervalTextValue> _intervalTextValueSet;
		private MemoryObjectSet<TZoneAttributeDefinition> _tZoneAttributeDefinitionSet;
		private MemoryObjectSet<ProducingReservoir> _producingReservoirSet;
		private MemoryObjectSet<SharedNameBase> _sharedNameBaseSet;
		private MemoryObjectSet<ProductionFlowHistory> _productionFlowHistorySet;
		private MemoryObjectSet<RasterLogName> _rasterLogNameSet;
		private MemoryObjectSet<ProductionVolumeHistory> _productionVolumeHistorySet;
		private MemoryObjectSet<ProductionImportedCumulative> _productionImportedCumulativeSet;
		private MemoryObjectSet<ProductionCumulativeCustomized> _productionCumulativeCustomizedSet;
		private MemoryObjectSet<ProductionCumulativeTotal> _productionCumulativeTotalSet;
		private MemoryObjectSet<PickedIntervalName> _pickedIntervalNameSet;
		private MemoryObjectSet<PickedInterval> _pickedIntervalSet;
		private MemoryObjectSet<CoreFormation> _coreFormationSet;
		private MemoryObjectSet<CoreSampleAnalysis> _coreSampleAnalysisSet;
		private MemoryObjectSet<CompositeLogName> _compositeLogNameSet;
		private MemoryObjectSet<CoreSampleDescription> _coreSampleDescriptionSet;
		private MemoryObjectSet<CompositeLogAttribute> _compositeLogAttributeSet;
		private MemoryObjectSet<CompositeLogInterval> _compositeLogIntervalSet;
		private MemoryObjectSet<FormationTestHeader> _formationTestHeaderSet;
		private MemoryObjectSet<ProductionTestHeader> _productionTestHeaderSet;
		private MemoryObjectSet<TestMonthlyProduction> _testMonthlyProductionSet;
		private MemoryObjectSet<TestInitialPotential> _testInitialPotentialSet;
		private MemoryObjectSet<TestInitialPotentialPerforation> _testInitialPotentialPerforationSet;
		private MemoryObjectSet<TestProduction> _testProductionSet;
		private MemoryObjectSet<TestInitialPotentialTreatment> _testInitialPotentialTreatmentSet;
		private MemoryObjectSet<TestProductionTreatment> _testProductionTreatmentSet;
		private MemoryObjectSet<TestProductionPerforation> _testProductionPerforationSet;
		private MemoryObjectSet<Synthetic> _syntheticSet;
		private MemoryObjectSet<TSynthetic> _tSyntheticSet;
		private MemoryObjectSet<Contour> _contourSet;
		private MemoryObjectSet<WellSubset> _wellSubsetSet;
		private MemoryObjectSet<FormationTopAlias> _formationTopAliasSet;
		private MemoryObjectSet<WellSubsetSpatial> _wellSubsetSpatialSet;
		private MemoryObjectSet<TWellSubset> _tWellSubsetSet;
		private MemoryObjectSet<RasterLogAlias> _rasterLogAliasSet;
		private MemoryObjectSet<RasterLogNameAlias> _rasterLogNameAliasSet;
		private MemoryObjectSet<LineSetting> _lineSettingSet;
		private MemoryObjectSet<SymbolSetting> _symbolSettingSet;
		private MemoryObjectSet<FaultPolyline> _faultPolylineSet;
		private MemoryObjectSet<RasterLogAliasParam> _rasterLogAliasParamSet;
		private MemoryObjectSet<FaultPolylineName> _faultPolylineNameSet;
		private MemoryObjectSet<FaultPolylineSubSet> _faultPolylineSubSetSet;
		private MemoryObjectSet<FaultPolylineSubSetSetting> _faultPolylineSubSetSettingSet;
		private MemoryObjectSet<Geobody> _geobodySet;
		private MemoryObjectSet<GeobodyAttribute> _geobodyAttributeSet;

        #region LoadData

       
        private void LoadNameSpaceData()
        {

            using (var nameSpaceDataReader = new StreamReader(EmbeddedResourceLoader.LoadResource("EmbeddedFiles.NameSpace.dat")))
            {
                string line = nameSpaceDataReader.ReadLine();
                while (!String.IsNullOrWhiteSpace(line))
                {
                    string[] nameSpaceItems = line.Split('\t');
                    var namespaceObject = new Namespace()
                                              {
                                                  Name = nameSpaceItems[1],
                                                  Type = nameSpaceItems[2],
                                                  SubType = nameSpaceItems[3],
                                                  ReadOnly = nameSpaceItems[4]
                                              };
                    namespaceObject.SetIdAndUpdateItsAssociationReferenceId(nameSpaceItems[0].ToInt32());
                    this.NamespaceSet.AddObject(namespaceObject);

                    line = nameSpaceDataReader.ReadLine();
                }
                this.SaveChanges();
            }
        }

        private void LoadNameData()
        {

            using (var sharedNameDataReader = new StreamReader(EmbeddedResourceLoader.LoadResource("EmbeddedFiles.Name.dat")))
            {
                string line = sharedNameDataReader.ReadLine();
                while (!String.IsNullOrWhiteSpace(line))
                {
                    string[] sharedNameItems = line.Split('\t');
                    var sharedNameObject = new SharedName()
                                               {
                                                   NamespaceId = sharedNameItems[1].ToInt32(),
                                                   Name = sharedNameItems[2],
                                                   Abbreviation = sharedNameItems[3],
                                                   TypeIdValue = sharedNameItems[4].ToInt32(),
                                                   CreatorAuthorId = sharedNameItems[5].ToInt32()
                                               };
                    sharedNameObject.SetIdAndUpdateItsAssociationReferenceId(sharedNameItems[0].ToInt32());
                    this.SharedNameSet.AddObject(sharedNameObject);

                    line = sharedNameDataReader.ReadLine();
                }
                this.SaveChanges();
            }
        }

        private void LoadBaseManagerObjectData()
        {
            using (var baseManagerObjectReader = new StreamReader(EmbeddedResourceLoader.LoadResource("EmbeddedFiles.BaseManagerObject.dat")))
            {
                string line = baseManagerObjectReader.ReadLine();
                while (!String.IsNullOrWhiteSpace(line))
                {
                    BaseManagerObject baseManagerObject = ParseBaseManagerObjectLine(line);
                    this.BaseManagerObjectSet.AddObject(baseManagerObject);
                    line = baseManagerObjectReader.ReadLine();
                }
                this.SaveChanges();
            }
        }

        private static BaseManagerObject ParseBaseManagerObjectLine(string line)
        {
            
            string[] baseManagerObjectItems = line.Split('\t');
            BaseManagerObject baseManagerObject = new BaseManagerObject()
            {
                BaseManagerId = baseManagerObjectItems[1].ToInt32(),
                ObjectKey = baseManagerObjectItems[2],
                Name = baseManagerObjectItems[3],
                Locator = baseManagerObjectItems[4],
                Locked = baseManagerObjectItems[5],
                LockingAuthorId = baseManagerObjectItems[6].ToInt32(),
                CreatorAuthorId = baseManagerObjectItems[7].ToInt32(),
                OwningAuthorId = baseManagerObjectItems[8].ToInt32(),
                DateCreated = Convert.ToDateTime(baseManagerObjectItems[9],CultureInfo.InvariantCulture),
                DateLastModified = Convert.ToDateTime(baseManagerObjectItems[10],CultureInfo.InvariantCulture),
                LastModifiedAuthorId = Convert.ToInt32(baseManagerObjectItems[11],CultureInfo.InvariantCulture)
            };
            baseManagerObject.SetIdAndUpdateItsAssociationReferenceId(baseManagerObjectItems[0].ToInt32());
            return baseManagerObject;
        }
       
        private void LoadSymbolData()
        {

            using (var symbolDataReader = new StreamReader(EmbeddedResourceLoader.LoadResource("EmbeddedFiles.Symbol.dat")))
            {
                string line = symbolDataReader.ReadLine();
                while (!String.IsNullOrWhiteSpace(line))
                {
                    string[] symbolItems = line.Split('\t');
                    var symbolObject = new Symbol()
                                           {
                                               SymbolIndex = symbolItems[1].ToInt32(),
                                               Name = symbolItems[2],
                                               SVGDef = symbolItems[3],
                                               DisplaySize = symbolItems[4].ToSingle(),
                                               Color = symbolItems[5].ToInt32()
                                           };
                    symbolObject.SetIdAndUpdateItsAssociationReferenceId(symbolItems[0].ToInt32());
                    this.SymbolSet.AddObject(symbolObject);

                    line = symbolDataReader.ReadLine();
                }
                this.SaveChanges();
            }
        }
        #endregion

        #region GetBySpMethods
        public TableName GetTableName(string tableName)
        {
            return null;
        }

        #endregion

        public DisplayInfo GetSharedDisplayInfo(string parentIidName, int authoredNameId, int displayAuthorId, CallemexEntity entity)
        {
            DisplayInfo displayInfo;
            string key = parentIidName + ":" + displayAuthorId + ":" + authoredNameId.ToString(CultureInfo.InvariantCulture);
            if (_sharedDisplayTypeName.ContainsKey(key))
            {
                displayInfo = _sharedDisplayTypeName[key];
            }
            else
            {
                displayInfo = DisplayInfoSet.FirstOrDefault(f => f.ParentId == authoredNameId  && f.ParentIid.Equals(parentIidName) && f.OwningAuthorId==displayAuthorId);

            }
            if (!displayInfo.IsNull())
            {
                displayInfo.ChangeTracker.ChangeTrackingEnabled = true;
                displayInfo.ClonePropertyValuesWithoutId(entity);
                displayInfo.OwningAuthorId = displayAuthorId;
                if (displayInfo.ChangeTracker.State == ObjectState.Modified)
                {
                    ObjectStateManager.ChangeObjectState(displayInfo, EntityState.Modified);
                }
            }
            else
            {

                displayInfo = CreateDisplayInfo(parentIidName, authoredNameId, displayAuthorId, entity);
            }
            if (!_sharedDisplayTypeName.ContainsKey(key))
            {
                _sharedDisplayTypeName.Add(key, displayInfo);
            }
            return displayInfo;
        }

		#endregion
    }	
	#endregion	
}

#pragma warning restore 1591
