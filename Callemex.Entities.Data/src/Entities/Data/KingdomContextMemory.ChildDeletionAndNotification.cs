namespace Callemex.Entities.Data
{
    using Callemex.Data.Objects;
    using System;
    using System.Linq;
    
    #region Contexts

    internal partial class KingdomContextMemory   : Callemex.Data.Objects.MemoryObjectContext, IKingdomContext, IObjectContext, IDisposable, ICallemexSelfTrackingContext, global::Callemex.Entities.Files.IFileContext, ICurrentAuthor
    {
        public void MarkChildrenAsDeleted(global::System.Collections.Generic.List<Callemex.Data.Objects.ICallemexEntity> entitiesToDelete)
        {
    
            var absObjIds = entitiesToDelete.OfType<AbsObj>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfAbsObjAsDeleted(this, absObjIds);
    
            var absObjAttribIds = entitiesToDelete.OfType<AbsObjAttrib>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfAbsObjAttribAsDeleted(this, absObjAttribIds);
    
            var boreholeIds = entitiesToDelete.OfType<Borehole>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfBoreholeAsDeleted(this, boreholeIds);
    
            var deviationSurveyIds = entitiesToDelete.OfType<DeviationSurvey>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfDeviationSurveyAsDeleted(this, deviationSurveyIds);
    
            var wellIds = entitiesToDelete.OfType<Well>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfWellAsDeleted(this, wellIds);
    
            var boreholeNoteAttributeIds = entitiesToDelete.OfType<BoreholeNoteAttribute>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfBoreholeNoteAttributeAsDeleted(this, boreholeNoteAttributeIds);
    
            var completionHeaderIds = entitiesToDelete.OfType<CompletionHeader>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfCompletionHeaderAsDeleted(this, completionHeaderIds);
    
            var compositeLogNameIds = entitiesToDelete.OfType<CompositeLogName>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfCompositeLogNameAsDeleted(this, compositeLogNameIds);
    
            var compositeLogAttributeIds = entitiesToDelete.OfType<CompositeLogAttribute>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfCompositeLogAttributeAsDeleted(this, compositeLogAttributeIds);
    
            var coreRecoveryOperationIds = entitiesToDelete.OfType<CoreRecoveryOperation>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfCoreRecoveryOperationAsDeleted(this, coreRecoveryOperationIds);
    
            var coreDescriptionIds = entitiesToDelete.OfType<CoreDescription>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfCoreDescriptionAsDeleted(this, coreDescriptionIds);
    
            var coreAnalysisIds = entitiesToDelete.OfType<CoreAnalysis>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfCoreAnalysisAsDeleted(this, coreAnalysisIds);
    
            var coreSampleAnalysisIds = entitiesToDelete.OfType<CoreSampleAnalysis>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfCoreSampleAnalysisAsDeleted(this, coreSampleAnalysisIds);
    
            var datumShiftIds = entitiesToDelete.OfType<DatumShift>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfDatumShiftAsDeleted(this, datumShiftIds);
    
            var intervalRuleGroupIds = entitiesToDelete.OfType<IntervalRuleGroup>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfIntervalRuleGroupAsDeleted(this, intervalRuleGroupIds);
    
            var intervalAttributeIds = entitiesToDelete.OfType<IntervalAttribute>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfIntervalAttributeAsDeleted(this, intervalAttributeIds);
    
            var ecoScenarioIds = entitiesToDelete.OfType<EcoScenario>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfEcoScenarioAsDeleted(this, ecoScenarioIds);
    
            var ecoCapexIds = entitiesToDelete.OfType<EcoCapex>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfEcoCapexAsDeleted(this, ecoCapexIds);
    
            var ecoCaseIds = entitiesToDelete.OfType<EcoCase>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfEcoCaseAsDeleted(this, ecoCaseIds);
    
            var ecoTaxIds = entitiesToDelete.OfType<EcoTax>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfEcoTaxAsDeleted(this, ecoTaxIds);
    
            var faultCutNameIds = entitiesToDelete.OfType<FaultCutName>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfFaultCutNameAsDeleted(this, faultCutNameIds);
    
            var faultPolylineNameIds = entitiesToDelete.OfType<FaultPolylineName>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfFaultPolylineNameAsDeleted(this, faultPolylineNameIds);
    
            var faultPolylineSubSetIds = entitiesToDelete.OfType<FaultPolylineSubSet>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfFaultPolylineSubSetAsDeleted(this, faultPolylineSubSetIds);
    
            var forecastIds = entitiesToDelete.OfType<Forecast>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfForecastAsDeleted(this, forecastIds);
    
            var formationTopNameIds = entitiesToDelete.OfType<FormationTopName>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfFormationTopNameAsDeleted(this, formationTopNameIds);
    
            var intervalNameIds = entitiesToDelete.OfType<IntervalName>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfIntervalNameAsDeleted(this, intervalNameIds);
    
            var intervalRecordIds = entitiesToDelete.OfType<IntervalRecord>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfIntervalRecordAsDeleted(this, intervalRecordIds);
    
            var pickedIntervalNameIds = entitiesToDelete.OfType<PickedIntervalName>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfPickedIntervalNameAsDeleted(this, pickedIntervalNameIds);
    
            var controlPointSet3DIds = entitiesToDelete.OfType<ControlPointSet3D>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfControlPointSet3DAsDeleted(this, controlPointSet3DIds);
    
            var productionCumulativeActivityTypeIds = entitiesToDelete.OfType<ProductionCumulativeActivityType>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfProductionCumulativeActivityTypeAsDeleted(this, productionCumulativeActivityTypeIds);
    
            var rasterLogSectionIds = entitiesToDelete.OfType<RasterLogSection>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfRasterLogSectionAsDeleted(this, rasterLogSectionIds);
    
            var rasterLogFileIds = entitiesToDelete.OfType<RasterLogFile>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfRasterLogFileAsDeleted(this, rasterLogFileIds);
    
            var ruleFeatureIds = entitiesToDelete.OfType<RuleFeature>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfRuleFeatureAsDeleted(this, ruleFeatureIds);
    
            var surveyIds = entitiesToDelete.OfType<Survey>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfSurveyAsDeleted(this, surveyIds);
    
            var seismicData1Ids = entitiesToDelete.OfType<SeismicData1>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfSeismicData1AsDeleted(this, seismicData1Ids);
    
            var seismicLine2DIds = entitiesToDelete.OfType<SeismicLine2D>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfSeismicLine2DAsDeleted(this, seismicLine2DIds);
    
            var seismicSurvey3DIds = entitiesToDelete.OfType<SeismicSurvey3D>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfSeismicSurvey3DAsDeleted(this, seismicSurvey3DIds);
    
            var namespaceIds = entitiesToDelete.OfType<Namespace>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfNamespaceAsDeleted(this, namespaceIds);
    
            var testSurfacePressureIds = entitiesToDelete.OfType<TestSurfacePressure>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfTestSurfacePressureAsDeleted(this, testSurfacePressureIds);
    
            var testAofIds = entitiesToDelete.OfType<TestAof>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfTestAofAsDeleted(this, testAofIds);
    
            var formationTestHeaderIds = entitiesToDelete.OfType<FormationTestHeader>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfFormationTestHeaderAsDeleted(this, formationTestHeaderIds);
    
            var productionTestHeaderIds = entitiesToDelete.OfType<ProductionTestHeader>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfProductionTestHeaderAsDeleted(this, productionTestHeaderIds);
    
            var testInitialPotentialIds = entitiesToDelete.OfType<TestInitialPotential>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfTestInitialPotentialAsDeleted(this, testInitialPotentialIds);
    
            var testFormationIds = entitiesToDelete.OfType<TestFormation>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfTestFormationAsDeleted(this, testFormationIds);
    
            var testProductionIds = entitiesToDelete.OfType<TestProduction>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfTestProductionAsDeleted(this, testProductionIds);
    
            var volumeIds = entitiesToDelete.OfType<Volume>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfVolumeAsDeleted(this, volumeIds);
    
            var volumeLayerIds = entitiesToDelete.OfType<VolumeLayer>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfVolumeLayerAsDeleted(this, volumeLayerIds);
    
            var wellPlanIds = entitiesToDelete.OfType<WellPlan>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfWellPlanAsDeleted(this, wellPlanIds);
    
            var zoneIntervalIds = entitiesToDelete.OfType<ZoneInterval>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfZoneIntervalAsDeleted(this, zoneIntervalIds);
    
            var zoneAttributeDefinitionIds = entitiesToDelete.OfType<ZoneAttributeDefinition>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfZoneAttributeDefinitionAsDeleted(this, zoneAttributeDefinitionIds);
    
            var zoneIds = entitiesToDelete.OfType<Zone>().ToList().Select( e => e.Id).ToList();
            KingdomContextEntityDeleter.MarkChildrenOfZoneAsDeleted(this, zoneIds);
        }
        
        #region ICallemexSelfTrackingContext
    
        public bool CheckEntitySupportsNotification(Callemex.Data.Objects.ICallemexEntity entity)
        {
            return this.CheckEntityInSupportsNotificationList(entity);
        }
    
        public global::System.Collections.Generic.List<string> GetListOfNotificationEntityTypes()
        {
            return _notificationEntityTypes;
        }
        #endregion
        public System.Data.Objects.IObjectSet<TBottomLocation> TBottomLocationSet
        {
            get  { return _tBottomLocationSet  ?? (_tBottomLocationSet = CreateObjectSet<TBottomLocation>("TBottomLocationSet")); }
        }
    
        public System.Data.Objects.IObjectSet<TTestAof> TTestAofSet
        {
            get  { return _tTestAofSet  ?? (_tTestAofSet = CreateObjectSet<TTestAof>("TTestAofSet")); }
        }
    
        public System.Data.Objects.IObjectSet<TTestAof4pt> TTestAof4ptSet
        {
            get  { return _tTestAof4ptSet  ?? (_tTestAof4ptSet = CreateObjectSet<TTestAof4pt>("TTestAof4ptSet")); }
        }
    
        public System.Data.Objects.IObjectSet<TLogNameAlias> TLogNameAliasSet
        {
            get  { return _tLogNameAliasSet  ?? (_tLogNameAliasSet = CreateObjectSet<TLogNameAlias>("TLogNameAliasSet")); }
        }
    
        public System.Data.Objects.IObjectSet<LogAlias> LogAliasSet
        {
            get  { return _logAliasSet  ?? (_logAliasSet = CreateObjectSet<LogAlias>("LogAliasSet")); }
        }
    }
    #endregion
}
