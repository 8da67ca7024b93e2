namespace Callemex.Entities.Data {
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Common;
    using Callemex.Data;
    using Callemex.Data.Objects;

    /// <summary>
    /// Interface representing the Kingdom ObjectLayer ObjectContext.
    /// </summary> 
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    internal interface IKingdomContext : IObjectContext, // for common query/change semantics
            ICallemexSelfTrackingContext,   // for self tracking and also querying SharedName and AuthoredName
            Callemex.Entities.Files.IFileContext, ICurrentAuthor {

        /// <summary>
        /// Runs a statement of the database's own language on the context's connection.
        /// </summary>
        int ExecuteStoreCommand(string commandText, params object[] parameters);

        #region temp using interface

        void SetNextID(CallemexEntity entity);
        void ReserveRangeOfIds(CallemexEntity entity, int idCount);
        void ApplyChanges(ICallemexEntity entity);
        void DeleteObject(ICallemexEntity entity);
        void Detach(ICallemexEntity entity);
        void SeparateViews(KingdomContextWrapped kingdomContextWrapped);
        ZDomainType GetZDomainType(int seismicTypeId);
        AuthoredName GetAuthoredName(string name, string abbrev, string namespaceName, int authorId);
        AuthoredName CreateAuthoredName(string namespaceName, string name, string abbrev, int authorId);
        AuthoredName CreateAuthoredName(int Id, string namespaceName, string name, string abbrev,
            int authorId);
        AuthoredName CreateAuthoredName(int Id, string namespaceName, string name, string abbrev, int authorId,
            string description, int? typeId,
            int symbolId);
        AuthoredName CreateAuthoredName(int Id, int namespaceNameId, string name, string abbrev, int authorId,
           string description, int? typeId,
           int symbolId);
        SharedName GetName(string name, string abbrev, string namespaceName);
        SharedName GetName(string name, string abbrev,
            string namespaceName, string namespaceType, string namespaceSubtype);
        SharedName CreateSharedName(string namespaceName, string name, string abbrev);
        DisplayInfo GetSharedDisplayInfo(string parentIidName, int authoredNameId, int displayAuthorId,
            CallemexEntity entity);
        TableName GetTableName(string tableName);
        int FindNamespaceId(string name);
        SharedName FindOrCreateLogName(string name, string abbrev, string typeName);
        SharedName FindOrCreateRasterLogName(string name, string abbrev, string typeName);
        Namespace CreateNamespace(string namespaceName, string namespaceType, string namespaceSubtype);

        #region Notification Functionality

        List<string> GetListOfNotificationEntityTypes();
        Collection<object> GetObjectSetList();
        bool UnitTestMode { get; set; }
        bool CheckEntitySupportsNotification(ICallemexEntity entity);

        #endregion

        #region Cascading deletes

        void MarkChildrenAsDeleted(List<ICallemexEntity> entitiesToDelete);

        void MarkEntitiesAsDeleted(Collection<CallemexEntity> entitiesToBeDeleted);

        #region Get childIds for parent

        List<int> GetChildAbsObjAttribIdsForAbsObj(int AbsObjId);
        List<int> GetChildAbsObjAVStringIdsForAbsObjAttrib(int AbsObjAttribId);
        List<int> GetChildActiveDeviationIdsForBorehole(int BoreholeId);
        List<int> GetChildBoreholeFootageIdsForBorehole(int BoreholeId);
        List<int> GetChildBoreholeLandingFootageIdsForBorehole(int BoreholeId);
        List<int> GetChildBoreholeNEandOhioIdsForBorehole(int BoreholeId);
        List<int> GetChildBoreholeNoteTextIdsForBorehole(int BoreholeId);
        List<int> GetChildBoreholeOffshoreIdsForBorehole(int BoreholeId);
        List<int> GetChildBoreholeRemarkIdsForBorehole(int BoreholeId);
        List<int> GetChildBoreholeTexasIdsForBorehole(int BoreholeId);
        List<int> GetChildBoreholeTownshipRangeIdsForBorehole(int BoreholeId);
        List<int> GetChildBottomLocationEventIdsForBorehole(int BoreholeId);
        List<int> GetChildCompletionHeaderIdsForBorehole(int BoreholeId);
        List<int> GetChildCompletionPackerIdsForBorehole(int BoreholeId);
        List<int> GetChildCompletionSqueezeIdsForBorehole(int BoreholeId);
        List<int> GetChildCompletionTubingIdsForBorehole(int BoreholeId);
        List<int> GetChildCompositeLogIntervalIdsForBorehole(int BoreholeId);
        List<int> GetChildCoreRecoveryOperationIdsForBorehole(int BoreholeId);
        List<int> GetChildDeviationSurveyIdsForBorehole(int BoreholeId);
        List<int> GetChildDrillCasingIdsForBorehole(int BoreholeId);
        List<int> GetChildDrillLinerIdsForBorehole(int BoreholeId);
        List<int> GetChildDrillLogIdsForBorehole(int BoreholeId);
        List<int> GetChildDrillLostCirculationIdsForBorehole(int BoreholeId);
        List<int> GetChildDrillMudReportIdsForBorehole(int BoreholeId);
        List<int> GetChildDrillObjectiveIdsForBorehole(int BoreholeId);
        List<int> GetChildDrillShowIdsForBorehole(int BoreholeId);
        List<int> GetChildFaultCutPickIdsForBorehole(int BoreholeId);
        List<int> GetChildFormationTestHeaderIdsForBorehole(int BoreholeId);
        List<int> GetChildFormationTopPickIdsForBorehole(int BoreholeId);
        List<int> GetChildGeophoneIdsForBorehole(int BoreholeId);
        List<int> GetChildIntervalRecordIdsForBorehole(int BoreholeId);
        List<int> GetChildLogDataIdsForBorehole(int BoreholeId);
        List<int> GetChildPickedIntervalIdsForBorehole(int BoreholeId);
        List<int> GetChildProductionCumulativeCustomizedIdsForBorehole(int BoreholeId);
        List<int> GetChildProductionCumulativeTotalIdsForBorehole(int BoreholeId);
        List<int> GetChildProductionDispositionHistoryIdsForBorehole(int BoreholeId);
        List<int> GetChildProductionImportedCumulativeIdsForBorehole(int BoreholeId);
        List<int> GetChildProductionTestHeaderIdsForBorehole(int BoreholeId);
        List<int> GetChildProductionVolumeHistoryIdsForBorehole(int BoreholeId);
        List<int> GetChildRasterLogFileIdsForBorehole(int BoreholeId);
        List<int> GetChildSyntheticIdsForBorehole(int BoreholeId);
        List<int> GetChildTubingEquipmentIdsForBorehole(int BoreholeId);
        List<int> GetChildWellPlanIdsForBorehole(int BoreholeId);
        List<int> GetChildZoneIntervalIdsForBorehole(int BoreholeId);
        List<int> GetChildActiveDeviationIdsForDeviationSurvey(int DeviationSurveyId);
        List<int> GetChildBoreholeIdsForWell(int WellId);
        List<int> GetChildWellFootageIdsForWell(int WellId);
        List<int> GetChildWellNEandOhioIdsForWell(int WellId);
        List<int> GetChildWellOffshoreIdsForWell(int WellId);
        List<int> GetChildWellTexasIdsForWell(int WellId);
        List<int> GetChildWellTownshipRangeIdsForWell(int WellId);
        List<int> GetChildBoreholeNoteTextIdsForBoreholeNoteAttribute(int BoreholeNoteAttributeId);
        List<int> GetChildCompletionPerfIdsForCompletionHeader(int CompletionHeaderId);
        List<int> GetChildCompletionTreatmentIdsForCompletionHeader(int CompletionHeaderId);
        List<int> GetChildCompositeLogAttributeIdsForCompositeLogName(int CompositeLogNameId);
        List<int> GetChildCompositeLogIntervalIdsForCompositeLogAttribute(int CompositeLogAttributeId);
        List<int> GetChildCoreAnalysisIdsForCoreRecoveryOperation(int CoreRecoveryOperationId);
        List<int> GetChildCoreDescriptionIdsForCoreRecoveryOperation(int CoreRecoveryOperationId);
        List<int> GetChildCoreFormationIdsForCoreDescription(int CoreDescriptionId);
        List<int> GetChildCoreSampleAnalysisIdsForCoreAnalysis(int CoreAnalysisId);
        List<int> GetChildCoreSampleDescriptionIdsForCoreSampleAnalysis(int CoreSampleAnalysisId);
        List<int> GetChildDatumShiftDetailIdsForDatumShift(int DatumShiftId);
        List<int> GetChildDisplayAttributeIdsForIntervalRuleGroup(int IntervalRuleGroupId);
        List<int> GetChildRuleFeatureIdsForIntervalRuleGroup(int IntervalRuleGroupId);
        List<int> GetChildDisplayAttributeIdsForIntervalAttribute(int IntervalAttributeId);
        List<int> GetChildIntervalDateTimeValueIdsForIntervalAttribute(int IntervalAttributeId);
        List<int> GetChildIntervalNumericValueIdsForIntervalAttribute(int IntervalAttributeId);
        List<int> GetChildIntervalTextValueIdsForIntervalAttribute(int IntervalAttributeId);
        List<int> GetChildIntervalTimeValueIdsForIntervalAttribute(int IntervalAttributeId);
        List<int> GetChildTIntervalDateTimeValueIdsForIntervalAttribute(int IntervalAttributeId);
        List<int> GetChildEcoCapexIdsForEcoScenario(int EcoScenarioId);
        List<int> GetChildEcoOpexIdsForEcoScenario(int EcoScenarioId);
        List<int> GetChildEcoProductInterestIdsForEcoScenario(int EcoScenarioId);
        List<int> GetChildEcoProductPriceIdsForEcoScenario(int EcoScenarioId);
        List<int> GetChildEcoProductProductionIdsForEcoScenario(int EcoScenarioId);
        List<int> GetChildEcoScenarioResultIdsForEcoScenario(int EcoScenarioId);
        List<int> GetChildEcoTaxIdsForEcoScenario(int EcoScenarioId);
        List<int> GetChildEcoCapexAmortizeIdsForEcoCapex(int EcoCapexId);
        List<int> GetChildEcoCapexDepreciateIdsForEcoCapex(int EcoCapexId);
        List<int> GetChildEcoScenarioIdsForEcoCase(int EcoCaseId);
        List<int> GetChildEcoTaxConstraintIdsForEcoTax(int EcoTaxId);
        List<int> GetChildFaultCutPickIdsForFaultCutName(int FaultCutNameId);
        List<int> GetChildFaultPolylineIdsForFaultPolylineName(int FaultPolylineNameId);
        List<int> GetChildFaultPolylineSubSetSettingIdsForFaultPolylineSubSet(int FaultPolylineSubSetId);
        List<int> GetChildForecastSegmentIdsForForecast(int ForecastId);
        List<int> GetChildFormationTopPickIdsForFormationTopName(int FormationTopNameId);
        List<int> GetChildIntervalAttributeIdsForIntervalName(int IntervalNameId);
        List<int> GetChildIntervalRecordIdsForIntervalName(int IntervalNameId);
        List<int> GetChildIntervalDateTimeValueIdsForIntervalRecord(int IntervalRecordId);
        List<int> GetChildIntervalNumericValueIdsForIntervalRecord(int IntervalRecordId);
        List<int> GetChildIntervalTextValueIdsForIntervalRecord(int IntervalRecordId);
        List<int> GetChildIntervalTimeValueIdsForIntervalRecord(int IntervalRecordId);
        List<int> GetChildTIntervalDateTimeValueIdsForIntervalRecord(int IntervalRecordId);
        List<int> GetChildPickedIntervalIdsForPickedIntervalName(int PickedIntervalNameId);
        List<int> GetChildPointSetAttributesIdsForControlPointSet3D(int ControlPointSet3DId);
        List<int> GetChildProductionCumulativeCustomizedIdsForProductionCumulativeActivityType(int ProductionCumulativeActivityTypeId);
        List<int> GetChildRasterLogDepthCalibrationIdsForRasterLogSection(int RasterLogSectionId);
        List<int> GetChildRasterLogTrackIdsForRasterLogSection(int RasterLogSectionId);
        List<int> GetChildRasterLogSectionIdsForRasterLogFile(int RasterLogFileId);
        List<int> GetChildRuleElementIdsForRuleFeature(int RuleFeatureId);
        List<int> GetChildRuleLineSettingIdsForRuleFeature(int RuleFeatureId);
        List<int> GetChildRulePatternSettingIdsForRuleFeature(int RuleFeatureId);
        List<int> GetChildRuleSymbolSettingIdsForRuleFeature(int RuleFeatureId);
        List<int> GetChildRuleTextSettingIdsForRuleFeature(int RuleFeatureId);
        List<int> GetChildSeismicData1IdsForSurvey(int SurveyId);
        List<int> GetChildSurveyData2DIdsForSurvey(int SurveyId);
        List<int> GetChildSurveyData3DIdsForSurvey(int SurveyId);
        List<int> GetChildSurveyDetailsIdsForSurvey(int SurveyId);
        List<int> GetChildSurveyDetails2IdsForSurvey(int SurveyId);
        List<int> GetChildSeismicData2IdsForSeismicData1(int SeismicData1Id);
        List<int> GetChildSeismicData3IdsForSeismicData1(int SeismicData1Id);
        List<int> GetChildSeismicData4IdsForSeismicData1(int SeismicData1Id);
        List<int> GetChildSeismicData2DIdsForSeismicLine2D(int SeismicLine2DId);
        List<int> GetChildSeismicData3DIdsForSeismicSurvey3D(int SeismicSurvey3DId);
        List<int> GetChildSharedNameIdsForNamespace(int NamespaceId);
        List<int> GetChildTestAofIdsForTestSurfacePressure(int TestSurfacePressureId);
        List<int> GetChildTestAof4PointIdsForTestAof(int TestAofId);
        List<int> GetChildTestBottomHolePressureIdsForFormationTestHeader(int FormationTestHeaderId);
        List<int> GetChildTestFormationIdsForFormationTestHeader(int FormationTestHeaderId);
        List<int> GetChildTestSurfacePressureIdsForFormationTestHeader(int FormationTestHeaderId);
        List<int> GetChildTestInitialPotentialIdsForProductionTestHeader(int ProductionTestHeaderId);
        List<int> GetChildTestMonthlyProductionIdsForProductionTestHeader(int ProductionTestHeaderId);
        List<int> GetChildTestProductionIdsForProductionTestHeader(int ProductionTestHeaderId);
        List<int> GetChildTestInitialPotentialPerforationIdsForTestInitialPotential(int TestInitialPotentialId);
        List<int> GetChildTestInitialPotentialTreatmentIdsForTestInitialPotential(int TestInitialPotentialId);
        List<int> GetChildTestMaterialsToSurfaceIdsForTestFormation(int TestFormationId);
        List<int> GetChildTestPipeRecoveryIdsForTestFormation(int TestFormationId);
        List<int> GetChildTestProductionPerforationIdsForTestProduction(int TestProductionId);
        List<int> GetChildTestProductionTreatmentIdsForTestProduction(int TestProductionId);
        List<int> GetChildVolumeLayerIdsForVolume(int VolumeId);
        List<int> GetChildVolumePolygonIdsForVolume(int VolumeId);
        List<int> GetChildVolumeLayerPropertyIdsForVolumeLayer(int VolumeLayerId);
        List<int> GetChildVolumeLayerResultIdsForVolumeLayer(int VolumeLayerId);
        List<int> GetChildWellPlanPointIdsForWellPlan(int WellPlanId);
        List<int> GetChildZoneAttributeDateIdsForZoneInterval(int ZoneIntervalId);
        List<int> GetChildZoneAttributeFloatIdsForZoneInterval(int ZoneIntervalId);
        List<int> GetChildZoneAttributeTextIdsForZoneInterval(int ZoneIntervalId);
        List<int> GetChildZoneAttributeDateIdsForZoneAttributeDefinition(int ZoneAttributeDefinitionId);
        List<int> GetChildZoneAttributeFloatIdsForZoneAttributeDefinition(int ZoneAttributeDefinitionId);
        List<int> GetChildZoneAttributeTextIdsForZoneAttributeDefinition(int ZoneAttributeDefinitionId);
        List<int> GetChildZoneAttributeDefinitionIdsForZone(int ZoneId);
        List<int> GetChildZoneIntervalIdsForZone(int ZoneId);

        #endregion

        #endregion


        #endregion


        #region ObjectSet Properties

        IObjectSet<TBottomLocation> TBottomLocationSet { get; }
        IObjectSet<TTestAof> TTestAofSet { get; }
        IObjectSet<TTestAof4pt> TTestAof4ptSet { get; }
        IObjectSet<TLogNameAlias> TLogNameAliasSet { get; }
        IObjectSet<LogAlias> LogAliasSet { get; }
        IObjectSet<LogNameAlias> LogNameAliasSet { get; }
        IObjectSet<Borehole> BoreholeSet { get; }
        IObjectSet<SharedName> SharedNameSet { get; }
        IObjectSet<Namespace> NamespaceSet { get; }
        IObjectSet<ProductionVolumeCumulative> ProductionVolumeCumulativeSet { get; }
        IObjectSet<Well> WellSet { get; }
        IObjectSet<Forecast> ForecastSet { get; }
        IObjectSet<ForecastSegment> ForecastSegmentSet { get; }
        IObjectSet<Volume> VolumeSet { get; }
        IObjectSet<VolumePolygon> VolumePolygonSet { get; }
        IObjectSet<VolumeLayerResult> VolumeLayerResultSet { get; }
        IObjectSet<VolumeLayerProperty> VolumeLayerPropertySet { get; }
        IObjectSet<VolumeLayer> VolumeLayerSet { get; }
        IObjectSet<EcoCase> EcoCaseSet { get; }
        IObjectSet<EcoScenario> EcoScenarioSet { get; }
        IObjectSet<EcoProductPrice> EcoProductPriceSet { get; }
        IObjectSet<ObjectLink> ObjectLinkSet { get; }
        IObjectSet<ProductionEntity> ProductionEntitySet { get; }
        IObjectSet<ProducingField> ProducingFieldSet { get; }
        IObjectSet<Symbol> SymbolSet { get; }
        IObjectSet<AuditUser> AuditUserSet { get; }
        IObjectSet<EcoAmountConstraint> EcoAmountConstraintSet { get; }
        IObjectSet<EcoCapex> EcoCapexSet { get; }
        IObjectSet<EcoCapexAmortize> EcoCapexAmortizeSet { get; }
        IObjectSet<EcoCapexDepreciate> EcoCapexDepreciateSet { get; }
        IObjectSet<EcoInterestConstraint> EcoInterestConstraintSet { get; }
        IObjectSet<EcoOpex> EcoOpexSet { get; }
        IObjectSet<EcoProductInterest> EcoProductInterestSet { get; }
        IObjectSet<EcoProductProduction> EcoProductProductionSet { get; }
        IObjectSet<EcoScenarioResult> EcoScenarioResultSet { get; }
        IObjectSet<EcoTax> EcoTaxSet { get; }
        IObjectSet<EcoTaxConstraint> EcoTaxConstraintSet { get; }
        IObjectSet<WellVis> WellVisSet { get; }
        IObjectSet<Survey> SurveySet { get; }
        IObjectSet<SurveyData2D> SurveyData2DSet { get; }
        IObjectSet<SurveyData3D> SurveyData3DSet { get; }
        IObjectSet<SurveyDetails> SurveyDetailsSet { get; }
        IObjectSet<SurveyDetails2> SurveyDetails2Set { get; }
        IObjectSet<SeismicType> SeismicTypeSet { get; }
        IObjectSet<Culture> CultureSet { get; }
        IObjectSet<SeismicData1> SeismicData1Set { get; }
        IObjectSet<SeismicData2> SeismicData2Set { get; }
        IObjectSet<SeismicData3> SeismicData3Set { get; }
        IObjectSet<SeismicData4> SeismicData4Set { get; }
        IObjectSet<AuthoredName> AuthoredNameSet { get; }
        IObjectSet<DisplayInfo> DisplayInfoSet { get; }
        IObjectSet<FormationTopName> FormationTopNameSet { get; }
        IObjectSet<SurfacePick> SurfacePickSet { get; }
        IObjectSet<DeviationSurvey> DeviationSurveySet { get; }
        IObjectSet<ActiveDeviation> ActiveDeviationSet { get; }
        IObjectSet<TimeDepthData> TimeDepthDataSet { get; }
        IObjectSet<LogData> LogDataSet { get; }
        IObjectSet<ForecastTemplate> ForecastTemplateSet { get; }
        IObjectSet<Geophone> GeophoneSet { get; }
        IObjectSet<TForecast> TForecastSet { get; }
        IObjectSet<TForecastTemplate> TForecastTemplateSet { get; }
        IObjectSet<TVolume> TVolumeSet { get; }
        IObjectSet<TEcoCase> TEcoCaseSet { get; }
        IObjectSet<BaseManagerObject> BaseManagerObjectSet { get; }
        IObjectSet<Grid> GridSet { get; }
        IObjectSet<SeismicData2D> SeismicData2DSet { get; }
        IObjectSet<SeismicLine2D> SeismicLine2DSet { get; }
        IObjectSet<Fault> FaultSet { get; }
        IObjectSet<FaultPolygon> FaultPolygonSet { get; }
        IObjectSet<VendorKey> VendorKeySet { get; }
        IObjectSet<CompletionHeader> CompletionHeaderSet { get; }
        IObjectSet<TCompletionHeader> TCompletionHeaderSet { get; }
        IObjectSet<SeismicSurvey3D> SeismicSurvey3DSet { get; }
        IObjectSet<AbsObj> AbsObjSet { get; }
        IObjectSet<AbsObjAttrib> AbsObjAttribSet { get; }
        IObjectSet<AbsObjAVString> AbsObjAVStringSet { get; }
        IObjectSet<AbsObjHeader> AbsObjHeaderSet { get; }
        IObjectSet<Surface> SurfaceSet { get; }
        IObjectSet<Zone> ZoneSet { get; }
        IObjectSet<ZoneAttributeDefinition> ZoneAttributeDefinitionSet { get; }
        IObjectSet<ZoneInterval> ZoneIntervalSet { get; }
        IObjectSet<ZoneAttributeFloat> ZoneAttributeFloatSet { get; }
        IObjectSet<TZone> TZoneSet { get; }
        IObjectSet<TZoneIntervalAV2> TZoneIntervalAV2Set { get; }
        IObjectSet<ZoneAttributeDate> ZoneAttributeDateSet { get; }
        IObjectSet<ZoneAttributeText> ZoneAttributeTextSet { get; }
        IObjectSet<BoreholeNoteText> BoreholeNoteTextSet { get; }
        IObjectSet<BoreholeNoteAttribute> BoreholeNoteAttributeSet { get; }
        IObjectSet<CoordinateSystem> CoordinateSystemSet { get; }
        IObjectSet<WellFootage> WellFootageSet { get; }
        IObjectSet<TWellFootage> TWellFootageSet { get; }
        IObjectSet<BoreholeFootage> BoreholeFootageSet { get; }
        IObjectSet<BoreholeLandingFootage> BoreholeLandingFootageSet { get; }
        IObjectSet<WellLocation> WellLocationSet { get; }
        IObjectSet<TTestHeader> TTestHeaderSet { get; }
        IObjectSet<TTestOfInitialPotentialOrProduction> TTestOfInitialPotentialOrProductionSet { get; }
        IObjectSet<TTestPerforation> TTestPerforationSet { get; }
        IObjectSet<TTestTreatment> TTestTreatmentSet { get; }
        IObjectSet<TWellTexas> TWellTexasSet { get; }
        IObjectSet<WellTexas> WellTexasSet { get; }
        IObjectSet<BoreholeTexas> BoreholeTexasSet { get; }
        IObjectSet<TTestFormation> TTestFormationSet { get; }
        IObjectSet<TestFormation> TestFormationSet { get; }
        IObjectSet<TestAof> TestAofSet { get; }
        IObjectSet<TestAof4Point> TestAof4PointSet { get; }
        IObjectSet<TestPipeRecovery> TestPipeRecoverySet { get; }
        IObjectSet<TestMaterialsToSurface> TestMaterialsToSurfaceSet { get; }
        IObjectSet<TWellTownshipRange> TWellTownshipRangeSet { get; }
        IObjectSet<WellTownshipRange> WellTownshipRangeSet { get; }
        IObjectSet<BoreholeTownshipRange> BoreholeTownshipRangeSet { get; }
        IObjectSet<TWellOffshore> TWellOffshoreSet { get; }
        IObjectSet<WellOffshore> WellOffshoreSet { get; }
        IObjectSet<BoreholeOffshore> BoreholeOffshoreSet { get; }
        IObjectSet<CoreRecoveryOperation> CoreRecoveryOperationSet { get; }
        IObjectSet<CoreDescription> CoreDescriptionSet { get; }
        IObjectSet<TTestMonthlyProduction> TTestMonthlyProductionSet { get; }
        IObjectSet<TTestSurfacePressure> TTestSurfacePressureSet { get; }
        IObjectSet<CompletionSqueeze> CompletionSqueezeSet { get; }
        IObjectSet<ProductionDispositionHistory> ProductionDispositionHistorySet { get; }
        IObjectSet<TCompletionTubing> TCompletionTubingSet { get; }
        IObjectSet<CompletionTubing> CompletionTubingSet { get; }
        IObjectSet<TCompletionPerf> TCompletionPerfSet { get; }
        IObjectSet<CompletionPerf> CompletionPerfSet { get; }
        IObjectSet<DrillCasing> DrillCasingSet { get; }
        IObjectSet<DrillLiner> DrillLinerSet { get; }
        IObjectSet<DrillMudReport> DrillMudReportSet { get; }
        IObjectSet<BottomLocationEvent> BottomLocationEventSet { get; }
        IObjectSet<TProductionVolumeHistory> TProductionVolumeHistorySet { get; }
        IObjectSet<TTubingEquipment> TTubingEquipmentSet { get; }
        IObjectSet<TubingEquipment> TubingEquipmentSet { get; }
        IObjectSet<TCompletionPacker> TCompletionPackerSet { get; }
        IObjectSet<CompletionPacker> CompletionPackerSet { get; }
        IObjectSet<LogTemplate> LogTemplateSet { get; }
        IObjectSet<TLogTemplate> TLogTemplateSet { get; }
        IObjectSet<PreferedLogTemplate> PreferedLogTemplateSet { get; }
        IObjectSet<TPointSetAttributes> TPointSetAttributesSet { get; }
        IObjectSet<PointSetAttributes> PointSetAttributesSet { get; }
        IObjectSet<TControlPointSet> TControlPointSetSet { get; }
        IObjectSet<Horizon> HorizonSet { get; }
        IObjectSet<FormationTopPick> FormationTopPickSet { get; }
        IObjectSet<SeismicData3D> SeismicData3DSet { get; }
        IObjectSet<DatumShift> DatumShiftSet { get; }
        IObjectSet<DatumShiftDetail> DatumShiftDetailSet { get; }
        IObjectSet<DrillObjective> DrillObjectiveSet { get; }
        IObjectSet<DrillLog> DrillLogSet { get; }
        IObjectSet<DrillShow> DrillShowSet { get; }
        IObjectSet<DrillLostCirculation> DrillLostCirculationSet { get; }
        IObjectSet<BoreholeRemark> BoreholeRemarkSet { get; }
        IObjectSet<TComment> TCommentSet { get; }
        IObjectSet<WellPlan> WellPlanSet { get; }
        IObjectSet<WellPlanPoint> WellPlanPointSet { get; }
        IObjectSet<FaultCutName> FaultCutNameSet { get; }
        IObjectSet<FaultCutPick> FaultCutPickSet { get; }
        IObjectSet<TWellPlanPoint> TWellPlanPointSet { get; }
        IObjectSet<County> CountySet { get; }
        IObjectSet<Source> SourceSet { get; }
        IObjectSet<State> StateSet { get; }
        IObjectSet<Country> CountrySet { get; }
        IObjectSet<Unit> UnitSet { get; }
        IObjectSet<TestBottomHolePressure> TestBottomHolePressureSet { get; }
        IObjectSet<ControlPointSet3D> ControlPointSet3DSet { get; }
        IObjectSet<CoreAnalysis> CoreAnalysisSet { get; }
        IObjectSet<CompletionTreatment> CompletionTreatmentSet { get; }
        IObjectSet<TWellNEandOhio> TWellNEandOhioSet { get; }
        IObjectSet<WellNEandOhio> WellNEandOhioSet { get; }
        IObjectSet<BoreholeNEandOhio> BoreholeNEandOhioSet { get; }
        IObjectSet<TTestBottomHolePressure> TTestBottomHolePressureSet { get; }
        IObjectSet<TestSurfacePressure> TestSurfacePressureSet { get; }
        IObjectSet<LogType> LogTypeSet { get; }
        IObjectSet<LogCurveName> LogCurveNameSet { get; }
        IObjectSet<Folder> FolderSet { get; }
        IObjectSet<RasterLogSection> RasterLogSectionSet { get; }
        IObjectSet<RasterLogFile> RasterLogFileSet { get; }
        IObjectSet<RasterLogDepthCalibration> RasterLogDepthCalibrationSet { get; }
        IObjectSet<TRasterLogTrack> TRasterLogTrackSet { get; }
        IObjectSet<RasterLogTrack> RasterLogTrackSet { get; }
        IObjectSet<IntervalName> IntervalNameSet { get; }
        IObjectSet<IntervalRecord> IntervalRecordSet { get; }
        IObjectSet<IntervalRuleGroup> IntervalRuleGroupSet { get; }
        IObjectSet<RuleGroup> RuleGroupSet { get; }
        IObjectSet<RuleFeature> RuleFeatureSet { get; }
        IObjectSet<RuleElement> RuleElementSet { get; }
        IObjectSet<IntervalAttribute> IntervalAttributeSet { get; }
        IObjectSet<DisplayAttribute> DisplayAttributeSet { get; }
        IObjectSet<RuleTextSetting> RuleTextSettingSet { get; }
        IObjectSet<RulePatternSetting> RulePatternSettingSet { get; }
        IObjectSet<RuleSymbolSetting> RuleSymbolSettingSet { get; }
        IObjectSet<RuleLineSetting> RuleLineSettingSet { get; }
        IObjectSet<IntervalNumericValue> IntervalNumericValueSet { get; }
        IObjectSet<TIntervalDateTimeValue> TIntervalDateTimeValueSet { get; }
        IObjectSet<IntervalTimeValue> IntervalTimeValueSet { get; }
        IObjectSet<IntervalDateTimeValue> IntervalDateTimeValueSet { get; }
        IObjectSet<IntervalTextValue> IntervalTextValueSet { get; }
        IObjectSet<TZoneAttributeDefinition> TZoneAttributeDefinitionSet { get; }
        IObjectSet<ProducingReservoir> ProducingReservoirSet { get; }
        IObjectSet<SharedNameBase> SharedNameBaseSet { get; }
        IObjectSet<ProductionFlowHistory> ProductionFlowHistorySet { get; }
        IObjectSet<RasterLogName> RasterLogNameSet { get; }
        IObjectSet<ProductionVolumeHistory> ProductionVolumeHistorySet { get; }
        IObjectSet<ProductionImportedCumulative> ProductionImportedCumulativeSet { get; }
        IObjectSet<ProductionCumulativeCustomized> ProductionCumulativeCustomizedSet { get; }
        IObjectSet<ProductionCumulativeTotal> ProductionCumulativeTotalSet { get; }
        IObjectSet<PickedIntervalName> PickedIntervalNameSet { get; }
        IObjectSet<PickedInterval> PickedIntervalSet { get; }
        IObjectSet<CoreFormation> CoreFormationSet { get; }
        IObjectSet<CoreSampleAnalysis> CoreSampleAnalysisSet { get; }
        IObjectSet<CompositeLogName> CompositeLogNameSet { get; }
        IObjectSet<CoreSampleDescription> CoreSampleDescriptionSet { get; }
        IObjectSet<CompositeLogAttribute> CompositeLogAttributeSet { get; }
        IObjectSet<CompositeLogInterval> CompositeLogIntervalSet { get; }
        IObjectSet<FormationTestHeader> FormationTestHeaderSet { get; }
        IObjectSet<ProductionTestHeader> ProductionTestHeaderSet { get; }
        IObjectSet<TestMonthlyProduction> TestMonthlyProductionSet { get; }
        IObjectSet<TestInitialPotential> TestInitialPotentialSet { get; }
        IObjectSet<TestInitialPotentialPerforation> TestInitialPotentialPerforationSet { get; }
        IObjectSet<TestProduction> TestProductionSet { get; }
        IObjectSet<TestInitialPotentialTreatment> TestInitialPotentialTreatmentSet { get; }
        IObjectSet<TestProductionTreatment> TestProductionTreatmentSet { get; }
        IObjectSet<TestProductionPerforation> TestProductionPerforationSet { get; }
        IObjectSet<Synthetic> SyntheticSet { get; }
        IObjectSet<TSynthetic> TSyntheticSet { get; }
        IObjectSet<Contour> ContourSet { get; }
        IObjectSet<WellSubset> WellSubsetSet { get; }
        IObjectSet<FormationTopAlias> FormationTopAliasSet { get; }
        IObjectSet<WellSubsetSpatial> WellSubsetSpatialSet { get; }
        IObjectSet<TWellSubset> TWellSubsetSet { get; }
        IObjectSet<RasterLogAlias> RasterLogAliasSet { get; }
        IObjectSet<RasterLogNameAlias> RasterLogNameAliasSet { get; }
        IObjectSet<LineSetting> LineSettingSet { get; }
        IObjectSet<SymbolSetting> SymbolSettingSet { get; }
        IObjectSet<FaultPolyline> FaultPolylineSet { get; }
        IObjectSet<RasterLogAliasParam> RasterLogAliasParamSet { get; }
        IObjectSet<FaultPolylineName> FaultPolylineNameSet { get; }
        IObjectSet<FaultPolylineSubSet> FaultPolylineSubSetSet { get; }
        IObjectSet<FaultPolylineSubSetSetting> FaultPolylineSubSetSettingSet { get; }
        IObjectSet<Geobody> GeobodySet { get; }
        IObjectSet<GeobodyAttribute> GeobodyAttributeSet { get; }


        #endregion

    }
}
