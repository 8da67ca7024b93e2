/*
 * Builds the Entity Framework 6 context for this schema. The constructor passes the connection
 * string to DbContext and fixes the settings that hold for every instance: no lazy loading, no
 * automatic change detection, no validation on save, and a 300-second command timeout. It also
 * assigns 95 of the 237 DbSet properties through Set<T>(). GetObjectSetList gathers the sets into
 * a new list in the order the properties are declared, and AddMoreObjectSets appends
 * ControlPointSet3DSet a second time, giving 238 entries for 237 distinct sets. OnModelCreating,
 * in the other part of this partial class, shapes the model these sets query: it drops four
 * RuleFeature properties, ties WellPlan to Borehole one-to-one and maps five PackedData columns as
 * blob on SQLite.
 */
namespace GARRALIN.Kingdom.POCO
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// This attribute is read when the context type is first used, before the model is built, so it
    /// governs every KingdomContext in the process.
    /// </summary>
    [OracleDbConfigType()]
    internal partial class KingdomContext : DbContext
    {
        /// <summary>
        /// The string goes straight to DbContext, so it may be either a full connection string or a
        /// "name=" reference to a configured connection. The settings below apply to every
        /// instance.
        /// </summary>
        public KingdomContext(string connectionString) : base(connectionString)
        {
            // Navigation properties are never filled on access, so callers must use Include or a
            // separate query to load related rows.
            base.Configuration.LazyLoadingEnabled = false;
            // SaveChanges does not see edits to tracked entities unless DetectChanges is called or
            // the entry state is set by hand. Add and Attach also skip the scan over all tracked
            // entries, which keeps bulk loads fast.
            base.Configuration.AutoDetectChangesEnabled = false;
            // SaveChanges runs no entity validation, so database constraints are the only check on
            // written values.
            base.Configuration.ValidateOnSaveEnabled = false;
            ((IObjectContextAdapter)this).ObjectContext.CommandTimeout = 300;
            // Set<T>() returns this context's set for the entity type. The sets that are not
            // assigned here are still filled, because DbContext fills public DbSet properties that
            // have setters. The order of these assignments does not matter.
            TBottomLocationSet = Set<TBottomLocation>();
            // With TBottomLocationSet above, this starts a block of 95 explicit assignments. Each
            // one writes through the property's virtual setter, so whatever the property held
            // before is replaced by the set that Set<T>() returns for the same entity type.
            TTestAofSet = Set<TTestAof>();
            TTestAof4ptSet = Set<TTestAof4pt>();
            TLogNameAliasSet = Set<TLogNameAlias>();
            NamespaceSet = Set<Namespace>();
            ProductionVolumeCumulativeSet = Set<ProductionVolumeCumulative>();
            WellVisSet = Set<WellVis>();
            // SurveyData2D, and SurveyData3D on the next line, are two of the five types whose
            // PackedData column OnModelCreating maps as blob when Database.Connection is a
            // SQLiteConnection. On any other connection that column keeps the type the rest of the
            // model gives it.
            SurveyData2DSet = Set<SurveyData2D>();
            SurveyData3DSet = Set<SurveyData3D>();
            SeismicData1Set = Set<SeismicData1>();
            SeismicData2Set = Set<SeismicData2>();
            SeismicData3Set = Set<SeismicData3>();
            SeismicData4Set = Set<SeismicData4>();
            AuthoredNameSet = Set<AuthoredName>();
            FormationTopNameSet = Set<FormationTopName>();
            SurfacePickSet = Set<SurfacePick>();
            TForecastSet = Set<TForecast>();
            TForecastTemplateSet = Set<TForecastTemplate>();
            TVolumeSet = Set<TVolume>();
            TEcoCaseSet = Set<TEcoCase>();
            BaseManagerObjectSet = Set<BaseManagerObject>();
            SeismicData2DSet = Set<SeismicData2D>();
            VendorKeySet = Set<VendorKey>();
            TCompletionHeaderSet = Set<TCompletionHeader>();
            AbsObjSet = Set<AbsObj>();
            AbsObjAttribSet = Set<AbsObjAttrib>();
            AbsObjAVStringSet = Set<AbsObjAVString>();
            AbsObjHeaderSet = Set<AbsObjHeader>();
            SurfaceSet = Set<Surface>();
            TZoneSet = Set<TZone>();
            TZoneIntervalAV2Set = Set<TZoneIntervalAV2>();
            TWellFootageSet = Set<TWellFootage>();
            WellLocationSet = Set<WellLocation>();
            TTestHeaderSet = Set<TTestHeader>();
            TTestOfInitialPotentialOrProductionSet = Set<TTestOfInitialPotentialOrProduction>();
            TTestPerforationSet = Set<TTestPerforation>();
            TTestTreatmentSet = Set<TTestTreatment>();
            TWellTexasSet = Set<TWellTexas>();
            TWellTownshipRangeSet = Set<TWellTownshipRange>();
            TWellOffshoreSet = Set<TWellOffshore>();
            TTestMonthlyProductionSet = Set<TTestMonthlyProduction>();
            TTestSurfacePressureSet = Set<TTestSurfacePressure>();
            ProductionDispositionHistorySet = Set<ProductionDispositionHistory>();
            TCompletionTubingSet = Set<TCompletionTubing>();
            TCompletionPerfSet = Set<TCompletionPerf>();
            DrillCasingSet = Set<DrillCasing>();
            DrillLinerSet = Set<DrillLiner>();
            DrillMudReportSet = Set<DrillMudReport>();
            TProductionVolumeHistorySet = Set<TProductionVolumeHistory>();
            TTubingEquipmentSet = Set<TTubingEquipment>();
            TCompletionPackerSet = Set<TCompletionPacker>();
            TLogTemplateSet = Set<TLogTemplate>();
            TPointSetAttributesSet = Set<TPointSetAttributes>();
            // TControlPointSet is another of the blob-mapped types on SQLite. Its set is assigned
            // here, while ControlPointSet3DSet is not, and only the latter is listed twice by
            // GetObjectSetList.
            TControlPointSetSet = Set<TControlPointSet>();
            FormationTopPickSet = Set<FormationTopPick>();
            DrillLogSet = Set<DrillLog>();
            TCommentSet = Set<TComment>();
            // WellPlan is the dependent side of the one-to-one that OnModelCreating sets up with
            // Borehole, and its key is its Borehole's key. A WellPlan can be saved only for a
            // Borehole that already exists or is added in the same SaveChanges, and a second
            // WellPlan for the same Borehole collides on that key.
            WellPlanSet = Set<WellPlan>();
            WellPlanPointSet = Set<WellPlanPoint>();
            FaultCutNameSet = Set<FaultCutName>();
            TWellPlanPointSet = Set<TWellPlanPoint>();
            TWellNEandOhioSet = Set<TWellNEandOhio>();
            TTestBottomHolePressureSet = Set<TTestBottomHolePressure>();
            TRasterLogTrackSet = Set<TRasterLogTrack>();
            IntervalNameSet = Set<IntervalName>();
            IntervalRecordSet = Set<IntervalRecord>();
            IntervalRuleGroupSet = Set<IntervalRuleGroup>();
            RuleGroupSet = Set<RuleGroup>();
            // EF does not fill RuleLineSetting, RulePatternSetting, RuleSymbolSetting or
            // RuleTextSetting on RuleFeature rows read through this set, because OnModelCreating
            // ignores those four properties. An Include on any of them is rejected at query time,
            // since they are not navigation properties in the model.
            RuleFeatureSet = Set<RuleFeature>();
            RuleElementSet = Set<RuleElement>();
            IntervalAttributeSet = Set<IntervalAttribute>();
            DisplayAttributeSet = Set<DisplayAttribute>();
            // A rule feature's settings are written through these four sets, not through the
            // properties of the same names on RuleFeature. The model leaves those properties out,
            // so a setting assigned to one of them is not saved with the feature.
            RuleTextSettingSet = Set<RuleTextSetting>();
            RulePatternSettingSet = Set<RulePatternSetting>();
            RuleSymbolSettingSet = Set<RuleSymbolSetting>();
            RuleLineSettingSet = Set<RuleLineSetting>();
            IntervalNumericValueSet = Set<IntervalNumericValue>();
            TIntervalDateTimeValueSet = Set<TIntervalDateTimeValue>();
            IntervalTimeValueSet = Set<IntervalTimeValue>();
            IntervalDateTimeValueSet = Set<IntervalDateTimeValue>();
            IntervalTextValueSet = Set<IntervalTextValue>();
            TZoneAttributeDefinitionSet = Set<TZoneAttributeDefinition>();
            ProducingReservoirSet = Set<ProducingReservoir>();
            SharedNameBaseSet = Set<SharedNameBase>();
            ProductionFlowHistorySet = Set<ProductionFlowHistory>();
            PickedIntervalNameSet = Set<PickedIntervalName>();
            PickedIntervalSet = Set<PickedInterval>();
            CoreSampleAnalysisSet = Set<CoreSampleAnalysis>();
            CompositeLogAttributeSet = Set<CompositeLogAttribute>();
            ProductionTestHeaderSet = Set<ProductionTestHeader>();
            TestProductionTreatmentSet = Set<TestProductionTreatment>();
            // Synthetic is the fifth type whose PackedData is mapped as blob on SQLite;
            // TSynthetic, assigned next, is not in that mapping.
            SyntheticSet = Set<Synthetic>();
            TSyntheticSet = Set<TSynthetic>();
            TWellSubsetSet = Set<TWellSubset>();
            // For a new entity type to appear in GetObjectSetList, it needs a property below and
            // an Add in that method. An assignment here is optional, since DbContext fills public
            // DbSet properties with setters either way.
            RasterLogAliasParamSet = Set<RasterLogAliasParam>();
        }
        /// <summary>
        /// Builds a new collection on each call, holding the context's sets as plain objects, in
        /// the order they are added below. Callers get the same set instances the properties
        /// return, so queries through them share this context's tracking and settings.
        /// </summary>
        public ICollection<object> GetObjectSetList()
        {
            // Collection<object> keeps insertion order and allows the same instance more than
            // once, so the count is not the number of distinct entity types.
            Collection<object> sets = new Collection<object>();
            // Entries follow the order in which the properties are declared below, so
            // TBottomLocationSet is index 0 and GeobodyAttributeSet, the last declared, is index
            // 236. Code that picks a set by position depends on keeping both orders in step.
            sets.Add(TBottomLocationSet);
            // Each entry is a DbSet<T> typed as object and can be cast to IQueryable or
            // IEnumerable. Enumerating one runs a query over that entity's table, so walking the
            // whole list issues one query per entry, 238 in all with the repeated one.
            sets.Add(TTestAofSet);
            sets.Add(TTestAof4ptSet);
            sets.Add(TLogNameAliasSet);
            // Each Add reads the property at the moment of the call. A set replaced through its
            // setter shows up here as the replacement, and a property that holds null adds a null
            // entry, which Collection<object> accepts without error.
            sets.Add(LogAliasSet);
            sets.Add(LogNameAliasSet);
            // BoreholeSet sits at index 6 and WellPlanSet at index 149, but this order has no
            // effect on saving. SaveChanges orders its commands from the relationships in the
            // model, such as WellPlan depending on Borehole.
            sets.Add(BoreholeSet);
            sets.Add(SharedNameSet);
            sets.Add(NamespaceSet);
            sets.Add(ProductionVolumeCumulativeSet);
            sets.Add(WellSet);
            sets.Add(ForecastSet);
            sets.Add(ForecastSegmentSet);
            sets.Add(VolumeSet);
            sets.Add(VolumePolygonSet);
            sets.Add(VolumeLayerResultSet);
            sets.Add(VolumeLayerPropertySet);
            sets.Add(VolumeLayerSet);
            sets.Add(EcoCaseSet);
            sets.Add(EcoScenarioSet);
            sets.Add(EcoProductPriceSet);
            sets.Add(ObjectLinkSet);
            sets.Add(ProductionEntitySet);
            sets.Add(ProducingFieldSet);
            sets.Add(SymbolSet);
            sets.Add(AuditUserSet);
            sets.Add(EcoAmountConstraintSet);
            sets.Add(EcoCapexSet);
            sets.Add(EcoCapexAmortizeSet);
            sets.Add(EcoCapexDepreciateSet);
            sets.Add(EcoInterestConstraintSet);
            sets.Add(EcoOpexSet);
            sets.Add(EcoProductInterestSet);
            sets.Add(EcoProductProductionSet);
            sets.Add(EcoScenarioResultSet);
            sets.Add(EcoTaxSet);
            sets.Add(EcoTaxConstraintSet);
            sets.Add(WellVisSet);
            sets.Add(SurveySet);
            sets.Add(SurveyData2DSet);
            sets.Add(SurveyData3DSet);
            sets.Add(SurveyDetailsSet);
            sets.Add(SurveyDetails2Set);
            sets.Add(SeismicTypeSet);
            sets.Add(CultureSet);
            sets.Add(SeismicData1Set);
            sets.Add(SeismicData2Set);
            sets.Add(SeismicData3Set);
            sets.Add(SeismicData4Set);
            sets.Add(AuthoredNameSet);
            sets.Add(DisplayInfoSet);
            sets.Add(FormationTopNameSet);
            sets.Add(SurfacePickSet);
            sets.Add(DeviationSurveySet);
            sets.Add(ActiveDeviationSet);
            sets.Add(TimeDepthDataSet);
            sets.Add(LogDataSet);
            sets.Add(ForecastTemplateSet);
            sets.Add(GeophoneSet);
            sets.Add(TForecastSet);
            sets.Add(TForecastTemplateSet);
            sets.Add(TVolumeSet);
            sets.Add(TEcoCaseSet);
            sets.Add(BaseManagerObjectSet);
            sets.Add(GridSet);
            sets.Add(SeismicData2DSet);
            sets.Add(SeismicLine2DSet);
            sets.Add(FaultSet);
            sets.Add(FaultPolygonSet);
            sets.Add(VendorKeySet);
            sets.Add(CompletionHeaderSet);
            sets.Add(TCompletionHeaderSet);
            sets.Add(SeismicSurvey3DSet);
            sets.Add(AbsObjSet);
            sets.Add(AbsObjAttribSet);
            sets.Add(AbsObjAVStringSet);
            sets.Add(AbsObjHeaderSet);
            sets.Add(SurfaceSet);
            sets.Add(ZoneSet);
            sets.Add(ZoneAttributeDefinitionSet);
            sets.Add(ZoneIntervalSet);
            sets.Add(ZoneAttributeFloatSet);
            sets.Add(TZoneSet);
            sets.Add(TZoneIntervalAV2Set);
            sets.Add(ZoneAttributeDateSet);
            sets.Add(ZoneAttributeTextSet);
            sets.Add(BoreholeNoteTextSet);
            sets.Add(BoreholeNoteAttributeSet);
            sets.Add(CoordinateSystemSet);
            sets.Add(WellFootageSet);
            sets.Add(TWellFootageSet);
            sets.Add(BoreholeFootageSet);
            sets.Add(BoreholeLandingFootageSet);
            sets.Add(WellLocationSet);
            sets.Add(TTestHeaderSet);
            sets.Add(TTestOfInitialPotentialOrProductionSet);
            sets.Add(TTestPerforationSet);
            sets.Add(TTestTreatmentSet);
            sets.Add(TWellTexasSet);
            sets.Add(WellTexasSet);
            sets.Add(BoreholeTexasSet);
            sets.Add(TTestFormationSet);
            sets.Add(TestFormationSet);
            sets.Add(TestAofSet);
            sets.Add(TestAof4PointSet);
            sets.Add(TestPipeRecoverySet);
            sets.Add(TestMaterialsToSurfaceSet);
            sets.Add(TWellTownshipRangeSet);
            sets.Add(WellTownshipRangeSet);
            sets.Add(BoreholeTownshipRangeSet);
            sets.Add(TWellOffshoreSet);
            sets.Add(WellOffshoreSet);
            sets.Add(BoreholeOffshoreSet);
            sets.Add(CoreRecoveryOperationSet);
            sets.Add(CoreDescriptionSet);
            sets.Add(TTestMonthlyProductionSet);
            sets.Add(TTestSurfacePressureSet);
            sets.Add(CompletionSqueezeSet);
            sets.Add(ProductionDispositionHistorySet);
            sets.Add(TCompletionTubingSet);
            sets.Add(CompletionTubingSet);
            sets.Add(TCompletionPerfSet);
            sets.Add(CompletionPerfSet);
            sets.Add(DrillCasingSet);
            sets.Add(DrillLinerSet);
            sets.Add(DrillMudReportSet);
            sets.Add(BottomLocationEventSet);
            sets.Add(TProductionVolumeHistorySet);
            sets.Add(TTubingEquipmentSet);
            sets.Add(TubingEquipmentSet);
            sets.Add(TCompletionPackerSet);
            sets.Add(CompletionPackerSet);
            sets.Add(LogTemplateSet);
            sets.Add(TLogTemplateSet);
            sets.Add(PreferedLogTemplateSet);
            sets.Add(TPointSetAttributesSet);
            sets.Add(PointSetAttributesSet);
            sets.Add(TControlPointSetSet);
            sets.Add(HorizonSet);
            sets.Add(FormationTopPickSet);
            sets.Add(SeismicData3DSet);
            sets.Add(DatumShiftSet);
            sets.Add(DatumShiftDetailSet);
            sets.Add(DrillObjectiveSet);
            sets.Add(DrillLogSet);
            sets.Add(DrillShowSet);
            sets.Add(DrillLostCirculationSet);
            sets.Add(BoreholeRemarkSet);
            sets.Add(TCommentSet);
            sets.Add(WellPlanSet);
            sets.Add(WellPlanPointSet);
            sets.Add(FaultCutNameSet);
            sets.Add(FaultCutPickSet);
            sets.Add(TWellPlanPointSet);
            sets.Add(CountySet);
            sets.Add(SourceSet);
            sets.Add(StateSet);
            sets.Add(CountrySet);
            sets.Add(UnitSet);
            sets.Add(TestBottomHolePressureSet);
            // ControlPointSet3DSet is added here at index 160 and again by AddMoreObjectSets, so a
            // loop over the list meets this same set object twice. DbSet equality is by reference,
            // so a Distinct over the list would keep only one of the two.
            sets.Add(ControlPointSet3DSet);
            sets.Add(CoreAnalysisSet);
            sets.Add(CompletionTreatmentSet);
            sets.Add(TWellNEandOhioSet);
            sets.Add(WellNEandOhioSet);
            sets.Add(BoreholeNEandOhioSet);
            sets.Add(TTestBottomHolePressureSet);
            sets.Add(TestSurfacePressureSet);
            sets.Add(LogTypeSet);
            sets.Add(LogCurveNameSet);
            sets.Add(FolderSet);
            sets.Add(RasterLogSectionSet);
            sets.Add(RasterLogFileSet);
            sets.Add(RasterLogDepthCalibrationSet);
            sets.Add(TRasterLogTrackSet);
            sets.Add(RasterLogTrackSet);
            // The seventeen interval and rule sets from IntervalNameSet to IntervalTextValueSet,
            // indexes 176 to 192, are also assigned one by one in the constructor. The list reads
            // them the same way as the sets left to DbContext.
            sets.Add(IntervalNameSet);
            sets.Add(IntervalRecordSet);
            sets.Add(IntervalRuleGroupSet);
            sets.Add(RuleGroupSet);
            sets.Add(RuleFeatureSet);
            sets.Add(RuleElementSet);
            sets.Add(IntervalAttributeSet);
            sets.Add(DisplayAttributeSet);
            sets.Add(RuleTextSettingSet);
            sets.Add(RulePatternSettingSet);
            sets.Add(RuleSymbolSettingSet);
            sets.Add(RuleLineSettingSet);
            sets.Add(IntervalNumericValueSet);
            sets.Add(TIntervalDateTimeValueSet);
            sets.Add(IntervalTimeValueSet);
            sets.Add(IntervalDateTimeValueSet);
            sets.Add(IntervalTextValueSet);
            sets.Add(TZoneAttributeDefinitionSet);
            sets.Add(ProducingReservoirSet);
            sets.Add(SharedNameBaseSet);
            sets.Add(ProductionFlowHistorySet);
            sets.Add(RasterLogNameSet);
            sets.Add(ProductionVolumeHistorySet);
            sets.Add(ProductionImportedCumulativeSet);
            sets.Add(ProductionCumulativeCustomizedSet);
            sets.Add(ProductionCumulativeTotalSet);
            sets.Add(PickedIntervalNameSet);
            sets.Add(PickedIntervalSet);
            sets.Add(CoreFormationSet);
            sets.Add(CoreSampleAnalysisSet);
            sets.Add(CompositeLogNameSet);
            sets.Add(CoreSampleDescriptionSet);
            sets.Add(CompositeLogAttributeSet);
            sets.Add(CompositeLogIntervalSet);
            sets.Add(FormationTestHeaderSet);
            sets.Add(ProductionTestHeaderSet);
            sets.Add(TestMonthlyProductionSet);
            sets.Add(TestInitialPotentialSet);
            sets.Add(TestInitialPotentialPerforationSet);
            sets.Add(TestProductionSet);
            sets.Add(TestInitialPotentialTreatmentSet);
            sets.Add(TestProductionTreatmentSet);
            sets.Add(TestProductionPerforationSet);
            sets.Add(SyntheticSet);
            sets.Add(TSyntheticSet);
            sets.Add(ContourSet);
            sets.Add(WellSubsetSet);
            sets.Add(FormationTopAliasSet);
            sets.Add(WellSubsetSpatialSet);
            sets.Add(TWellSubsetSet);
            sets.Add(RasterLogAliasSet);
            sets.Add(RasterLogNameAliasSet);
            sets.Add(LineSettingSet);
            sets.Add(SymbolSettingSet);
            sets.Add(FaultPolylineSet);
            sets.Add(RasterLogAliasParamSet);
            sets.Add(FaultPolylineNameSet);
            sets.Add(FaultPolylineSubSetSet);
            sets.Add(FaultPolylineSubSetSettingSet);
            sets.Add(GeobodySet);
            // GeobodyAttributeSet is the last entry this method adds itself, at index 236,
            // matching the last property declared in the class.
            sets.Add(GeobodyAttributeSet);
            // The sets added by the helper always come after every set added above.
            AddMoreObjectSets(sets);
            // The caller owns the returned collection: adding or removing entries changes only
            // this list. The set objects inside stay bound to this context, so queries through
            // them fail once the context is disposed.
            return sets;
        }
        /// <summary>
        /// Appends to the caller's collection in place and returns nothing; the sets must already
        /// be assigned, which the constructor guarantees.
        /// </summary>
        private void AddMoreObjectSets(Collection<object> sets)
        {
            // Appending after GetObjectSetList's own 237 entries makes this entry number 238, at
            // index 237. It is a second reference to the set already added at index 160.
            sets.Add(ControlPointSet3DSet);
        }
        /// <summary>
        /// Every set property is virtual with a public setter, so DbContext can fill it and a test
        /// double can replace it.
        /// </summary>
        public virtual DbSet<TBottomLocation> TBottomLocationSet { get; set; }
        /// <summary>
        /// This property and the next use the one-line auto-property form. The block form used from
        /// TLogNameAliasSet onward compiles to the same virtual property with a hidden backing
        /// field, so the two forms behave the same.
        /// </summary>
        public virtual DbSet<TTestAof> TTestAofSet { get; set; }
        public virtual DbSet<TTestAof4pt> TTestAof4ptSet { get; set; }
        public virtual DbSet<TLogNameAlias> TLogNameAliasSet
        {
            get;
            // Like every set property's setter, this one lets code put another
            // DbSet<TLogNameAlias> or null into the property later. That changes what the property
            // and GetObjectSetList return, but not what Set<TLogNameAlias>() returns, so the two
            // can then disagree.
            set;
        }
        public virtual DbSet<LogAlias> LogAliasSet
        {
            get;
            set;
        }
        public virtual DbSet<LogNameAlias> LogNameAliasSet
        {
            get;
            set;
        }
        public virtual DbSet<Borehole> BoreholeSet
        {
            // Borehole is the principal side of the one-to-one with WellPlan, and a Borehole may
            // have no WellPlan. Because lazy loading is off, EF fills its WellPlan property only
            // through an Include or when the matching WellPlan is loaded into the same context.
            get;
            set;
        }
        public virtual DbSet<SharedName> SharedNameSet
        {
            get;
            set;
        }
        public virtual DbSet<Namespace> NamespaceSet
        {
            get;
            set;
        }
        public virtual DbSet<ProductionVolumeCumulative> ProductionVolumeCumulativeSet
        {
            get;
            set;
        }
        public virtual DbSet<Well> WellSet
        {
            get;
            set;
        }
        public virtual DbSet<Forecast> ForecastSet
        {
            get;
            set;
        }
        public virtual DbSet<ForecastSegment> ForecastSegmentSet
        {
            get;
            set;
        }
        public virtual DbSet<Volume> VolumeSet
        {
            get;
            set;
        }
        public virtual DbSet<VolumePolygon> VolumePolygonSet
        {
            get;
            set;
        }
        public virtual DbSet<VolumeLayerResult> VolumeLayerResultSet
        {
            get;
            set;
        }
        public virtual DbSet<VolumeLayerProperty> VolumeLayerPropertySet
        {
            get;
            set;
        }
        public virtual DbSet<VolumeLayer> VolumeLayerSet
        {
            get;
            set;
        }
        public virtual DbSet<EcoCase> EcoCaseSet
        {
            get;
            set;
        }
        public virtual DbSet<EcoScenario> EcoScenarioSet
        {
            get;
            set;
        }
        public virtual DbSet<EcoProductPrice> EcoProductPriceSet
        {
            get;
            set;
        }
        public virtual DbSet<ObjectLink> ObjectLinkSet
        {
            get;
            set;
        }
        public virtual DbSet<ProductionEntity> ProductionEntitySet
        {
            get;
            set;
        }
        public virtual DbSet<ProducingField> ProducingFieldSet
        {
            get;
            set;
        }
        public virtual DbSet<Symbol> SymbolSet
        {
            get;
            set;
        }
        public virtual DbSet<AuditUser> AuditUserSet
        {
            get;
            set;
        }
        public virtual DbSet<EcoAmountConstraint> EcoAmountConstraintSet
        {
            get;
            set;
        }
        public virtual DbSet<EcoCapex> EcoCapexSet
        {
            get;
            set;
        }
        public virtual DbSet<EcoCapexAmortize> EcoCapexAmortizeSet
        {
            get;
            set;
        }
        public virtual DbSet<EcoCapexDepreciate> EcoCapexDepreciateSet
        {
            get;
            set;
        }
        public virtual DbSet<EcoInterestConstraint> EcoInterestConstraintSet
        {
            get;
            set;
        }
        public virtual DbSet<EcoOpex> EcoOpexSet
        {
            get;
            set;
        }
        public virtual DbSet<EcoProductInterest> EcoProductInterestSet
        {
            get;
            set;
        }
        public virtual DbSet<EcoProductProduction> EcoProductProductionSet
        {
            get;
            set;
        }
        public virtual DbSet<EcoScenarioResult> EcoScenarioResultSet
        {
            get;
            set;
        }
        public virtual DbSet<EcoTax> EcoTaxSet
        {
            get;
            set;
        }
        public virtual DbSet<EcoTaxConstraint> EcoTaxConstraintSet
        {
            get;
            set;
        }
        public virtual DbSet<WellVis> WellVisSet
        {
            get;
            set;
        }
        public virtual DbSet<Survey> SurveySet
        {
            get;
            set;
        }
        public virtual DbSet<SurveyData2D> SurveyData2DSet
        {
            get;
            set;
        }
        public virtual DbSet<SurveyData3D> SurveyData3DSet
        {
            get;
            set;
        }
        public virtual DbSet<SurveyDetails> SurveyDetailsSet
        {
            get;
            set;
        }
        /// <summary>
        /// SurveyDetails2 has its PackedData column mapped as blob on SQLite, while SurveyDetails,
        /// declared just above, is not in that mapping.
        /// </summary>
        public virtual DbSet<SurveyDetails2> SurveyDetails2Set
        {
            get;
            set;
        }
        public virtual DbSet<SeismicType> SeismicTypeSet
        {
            get;
            set;
        }
        public virtual DbSet<Culture> CultureSet
        {
            get;
            set;
        }
        public virtual DbSet<SeismicData1> SeismicData1Set
        {
            get;
            set;
        }
        public virtual DbSet<SeismicData2> SeismicData2Set
        {
            get;
            set;
        }
        public virtual DbSet<SeismicData3> SeismicData3Set
        {
            get;
            set;
        }
        public virtual DbSet<SeismicData4> SeismicData4Set
        {
            get;
            set;
        }
        public virtual DbSet<AuthoredName> AuthoredNameSet
        {
            get;
            set;
        }
        public virtual DbSet<DisplayInfo> DisplayInfoSet
        {
            get;
            set;
        }
        public virtual DbSet<FormationTopName> FormationTopNameSet
        {
            get;
            set;
        }
        public virtual DbSet<SurfacePick> SurfacePickSet
        {
            get;
            set;
        }
        public virtual DbSet<DeviationSurvey> DeviationSurveySet
        {
            get;
            set;
        }
        public virtual DbSet<ActiveDeviation> ActiveDeviationSet
        {
            get;
            set;
        }
        public virtual DbSet<TimeDepthData> TimeDepthDataSet
        {
            get;
            set;
        }
        public virtual DbSet<LogData> LogDataSet
        {
            get;
            set;
        }
        public virtual DbSet<ForecastTemplate> ForecastTemplateSet
        {
            get;
            set;
        }
        public virtual DbSet<Geophone> GeophoneSet
        {
            get;
            set;
        }
        public virtual DbSet<TForecast> TForecastSet
        {
            get;
            set;
        }
        public virtual DbSet<TForecastTemplate> TForecastTemplateSet
        {
            get;
            set;
        }
        public virtual DbSet<TVolume> TVolumeSet
        {
            get;
            set;
        }
        public virtual DbSet<TEcoCase> TEcoCaseSet
        {
            get;
            set;
        }
        public virtual DbSet<BaseManagerObject> BaseManagerObjectSet
        {
            get;
            set;
        }
        public virtual DbSet<Grid> GridSet
        {
            get;
            set;
        }
        public virtual DbSet<SeismicData2D> SeismicData2DSet
        {
            get;
            set;
        }
        public virtual DbSet<SeismicLine2D> SeismicLine2DSet
        {
            get;
            set;
        }
        public virtual DbSet<Fault> FaultSet
        {
            get;
            set;
        }
        public virtual DbSet<FaultPolygon> FaultPolygonSet
        {
            get;
            set;
        }
        public virtual DbSet<VendorKey> VendorKeySet
        {
            get;
            set;
        }
        public virtual DbSet<CompletionHeader> CompletionHeaderSet
        {
            get;
            set;
        }
        public virtual DbSet<TCompletionHeader> TCompletionHeaderSet
        {
            get;
            set;
        }
        public virtual DbSet<SeismicSurvey3D> SeismicSurvey3DSet
        {
            get;
            set;
        }
        public virtual DbSet<AbsObj> AbsObjSet
        {
            get;
            set;
        }
        public virtual DbSet<AbsObjAttrib> AbsObjAttribSet
        {
            get;
            set;
        }
        public virtual DbSet<AbsObjAVString> AbsObjAVStringSet
        {
            get;
            set;
        }
        public virtual DbSet<AbsObjHeader> AbsObjHeaderSet
        {
            get;
            set;
        }
        public virtual DbSet<Surface> SurfaceSet
        {
            get;
            set;
        }
        public virtual DbSet<Zone> ZoneSet
        {
            get;
            set;
        }
        public virtual DbSet<ZoneAttributeDefinition> ZoneAttributeDefinitionSet
        {
            get;
            set;
        }
        public virtual DbSet<ZoneInterval> ZoneIntervalSet
        {
            get;
            set;
        }
        public virtual DbSet<ZoneAttributeFloat> ZoneAttributeFloatSet
        {
            get;
            set;
        }
        public virtual DbSet<TZone> TZoneSet
        {
            get;
            set;
        }
        public virtual DbSet<TZoneIntervalAV2> TZoneIntervalAV2Set
        {
            get;
            set;
        }
        public virtual DbSet<ZoneAttributeDate> ZoneAttributeDateSet
        {
            get;
            set;
        }
        public virtual DbSet<ZoneAttributeText> ZoneAttributeTextSet
        {
            get;
            set;
        }
        public virtual DbSet<BoreholeNoteText> BoreholeNoteTextSet
        {
            get;
            set;
        }
        public virtual DbSet<BoreholeNoteAttribute> BoreholeNoteAttributeSet
        {
            get;
            set;
        }
        public virtual DbSet<CoordinateSystem> CoordinateSystemSet
        {
            get;
            set;
        }
        public virtual DbSet<WellFootage> WellFootageSet
        {
            get;
            set;
        }
        public virtual DbSet<TWellFootage> TWellFootageSet
        {
            get;
            set;
        }
        public virtual DbSet<BoreholeFootage> BoreholeFootageSet
        {
            get;
            set;
        }
        public virtual DbSet<BoreholeLandingFootage> BoreholeLandingFootageSet
        {
            get;
            set;
        }
        public virtual DbSet<WellLocation> WellLocationSet
        {
            get;
            set;
        }
        public virtual DbSet<TTestHeader> TTestHeaderSet
        {
            get;
            set;
        }
        public virtual DbSet<TTestOfInitialPotentialOrProduction> TTestOfInitialPotentialOrProductionSet
        {
            get;
            set;
        }
        public virtual DbSet<TTestPerforation> TTestPerforationSet
        {
            get;
            set;
        }
        public virtual DbSet<TTestTreatment> TTestTreatmentSet
        {
            get;
            set;
        }
        public virtual DbSet<TWellTexas> TWellTexasSet
        {
            get;
            set;
        }
        public virtual DbSet<WellTexas> WellTexasSet
        {
            get;
            set;
        }
        public virtual DbSet<BoreholeTexas> BoreholeTexasSet
        {
            get;
            set;
        }
        public virtual DbSet<TTestFormation> TTestFormationSet
        {
            get;
            set;
        }
        public virtual DbSet<TestFormation> TestFormationSet
        {
            get;
            set;
        }
        public virtual DbSet<TestAof> TestAofSet
        {
            get;
            set;
        }
        public virtual DbSet<TestAof4Point> TestAof4PointSet
        {
            get;
            set;
        }
        public virtual DbSet<TestPipeRecovery> TestPipeRecoverySet
        {
            get;
            set;
        }
        public virtual DbSet<TestMaterialsToSurface> TestMaterialsToSurfaceSet
        {
            get;
            set;
        }
        public virtual DbSet<TWellTownshipRange> TWellTownshipRangeSet
        {
            get;
            set;
        }
        public virtual DbSet<WellTownshipRange> WellTownshipRangeSet
        {
            get;
            set;
        }
        public virtual DbSet<BoreholeTownshipRange> BoreholeTownshipRangeSet
        {
            get;
            set;
        }
        public virtual DbSet<TWellOffshore> TWellOffshoreSet
        {
            get;
            set;
        }
        public virtual DbSet<WellOffshore> WellOffshoreSet
        {
            get;
            set;
        }
        public virtual DbSet<BoreholeOffshore> BoreholeOffshoreSet
        {
            get;
            set;
        }
        public virtual DbSet<CoreRecoveryOperation> CoreRecoveryOperationSet
        {
            get;
            set;
        }
        public virtual DbSet<CoreDescription> CoreDescriptionSet
        {
            get;
            set;
        }
        public virtual DbSet<TTestMonthlyProduction> TTestMonthlyProductionSet
        {
            get;
            set;
        }
        public virtual DbSet<TTestSurfacePressure> TTestSurfacePressureSet
        {
            get;
            set;
        }
        public virtual DbSet<CompletionSqueeze> CompletionSqueezeSet
        {
            get;
            set;
        }
        public virtual DbSet<ProductionDispositionHistory> ProductionDispositionHistorySet
        {
            get;
            set;
        }
        public virtual DbSet<TCompletionTubing> TCompletionTubingSet
        {
            get;
            set;
        }
        public virtual DbSet<CompletionTubing> CompletionTubingSet
        {
            get;
            set;
        }
        public virtual DbSet<TCompletionPerf> TCompletionPerfSet
        {
            get;
            set;
        }
        public virtual DbSet<CompletionPerf> CompletionPerfSet
        {
            get;
            set;
        }
        public virtual DbSet<DrillCasing> DrillCasingSet
        {
            get;
            set;
        }
        public virtual DbSet<DrillLiner> DrillLinerSet
        {
            get;
            set;
        }
        public virtual DbSet<DrillMudReport> DrillMudReportSet
        {
            get;
            set;
        }
        public virtual DbSet<BottomLocationEvent> BottomLocationEventSet
        {
            get;
            set;
        }
        public virtual DbSet<TProductionVolumeHistory> TProductionVolumeHistorySet
        {
            get;
            set;
        }
        public virtual DbSet<TTubingEquipment> TTubingEquipmentSet
        {
            get;
            set;
        }
        public virtual DbSet<TubingEquipment> TubingEquipmentSet
        {
            get;
            set;
        }
        public virtual DbSet<TCompletionPacker> TCompletionPackerSet
        {
            get;
            set;
        }
        public virtual DbSet<CompletionPacker> CompletionPackerSet
        {
            get;
            set;
        }
        public virtual DbSet<LogTemplate> LogTemplateSet
        {
            get;
            set;
        }
        public virtual DbSet<TLogTemplate> TLogTemplateSet
        {
            get;
            set;
        }
        public virtual DbSet<PreferedLogTemplate> PreferedLogTemplateSet
        {
            get;
            set;
        }
        public virtual DbSet<TPointSetAttributes> TPointSetAttributesSet
        {
            get;
            set;
        }
        public virtual DbSet<PointSetAttributes> PointSetAttributesSet
        {
            get;
            set;
        }
        public virtual DbSet<TControlPointSet> TControlPointSetSet
        {
            get;
            set;
        }
        public virtual DbSet<Horizon> HorizonSet
        {
            get;
            set;
        }
        public virtual DbSet<FormationTopPick> FormationTopPickSet
        {
            get;
            set;
        }
        public virtual DbSet<SeismicData3D> SeismicData3DSet
        {
            get;
            set;
        }
        public virtual DbSet<DatumShift> DatumShiftSet
        {
            get;
            set;
        }
        public virtual DbSet<DatumShiftDetail> DatumShiftDetailSet
        {
            get;
            set;
        }
        public virtual DbSet<DrillObjective> DrillObjectiveSet
        {
            get;
            set;
        }
        public virtual DbSet<DrillLog> DrillLogSet
        {
            get;
            set;
        }
        public virtual DbSet<DrillShow> DrillShowSet
        {
            get;
            set;
        }
        public virtual DbSet<DrillLostCirculation> DrillLostCirculationSet
        {
            get;
            set;
        }
        public virtual DbSet<BoreholeRemark> BoreholeRemarkSet
        {
            get;
            set;
        }
        public virtual DbSet<TComment> TCommentSet
        {
            get;
            set;
        }
        public virtual DbSet<WellPlan> WellPlanSet
        {
            // A WellPlan read from this set without Include(p => p.Borehole) has a null Borehole,
            // even though the model requires one for every WellPlan. Lazy loading is off, so
            // nothing fetches the Borehole on access unless this context already tracks it.
            get;
            set;
        }
        public virtual DbSet<WellPlanPoint> WellPlanPointSet
        {
            get;
            set;
        }
        public virtual DbSet<FaultCutName> FaultCutNameSet
        {
            get;
            set;
        }
        public virtual DbSet<FaultCutPick> FaultCutPickSet
        {
            get;
            set;
        }
        public virtual DbSet<TWellPlanPoint> TWellPlanPointSet
        {
            get;
            set;
        }
        public virtual DbSet<County> CountySet
        {
            get;
            set;
        }
        public virtual DbSet<Source> SourceSet
        {
            get;
            set;
        }
        public virtual DbSet<State> StateSet
        {
            get;
            set;
        }
        public virtual DbSet<Country> CountrySet
        {
            get;
            set;
        }
        public virtual DbSet<Unit> UnitSet
        {
            get;
            set;
        }
        public virtual DbSet<TestBottomHolePressure> TestBottomHolePressureSet
        {
            get;
            set;
        }
        public virtual DbSet<ControlPointSet3D> ControlPointSet3DSet
        {
            // This set is not assigned in the constructor, and it is the only one that
            // GetObjectSetList returns twice.
            get;
            set;
        }
        public virtual DbSet<CoreAnalysis> CoreAnalysisSet
        {
            get;
            set;
        }
        public virtual DbSet<CompletionTreatment> CompletionTreatmentSet
        {
            get;
            set;
        }
        public virtual DbSet<TWellNEandOhio> TWellNEandOhioSet
        {
            get;
            set;
        }
        public virtual DbSet<WellNEandOhio> WellNEandOhioSet
        {
            get;
            set;
        }
        public virtual DbSet<BoreholeNEandOhio> BoreholeNEandOhioSet
        {
            get;
            set;
        }
        public virtual DbSet<TTestBottomHolePressure> TTestBottomHolePressureSet
        {
            get;
            set;
        }
        public virtual DbSet<TestSurfacePressure> TestSurfacePressureSet
        {
            get;
            set;
        }
        public virtual DbSet<LogType> LogTypeSet
        {
            get;
            set;
        }
        public virtual DbSet<LogCurveName> LogCurveNameSet
        {
            get;
            set;
        }
        public virtual DbSet<Folder> FolderSet
        {
            get;
            set;
        }
        public virtual DbSet<RasterLogSection> RasterLogSectionSet
        {
            get;
            set;
        }
        public virtual DbSet<RasterLogFile> RasterLogFileSet
        {
            get;
            set;
        }
        public virtual DbSet<RasterLogDepthCalibration> RasterLogDepthCalibrationSet
        {
            get;
            set;
        }
        public virtual DbSet<TRasterLogTrack> TRasterLogTrackSet
        {
            get;
            set;
        }
        public virtual DbSet<RasterLogTrack> RasterLogTrackSet
        {
            get;
            set;
        }
        public virtual DbSet<IntervalName> IntervalNameSet
        {
            get;
            set;
        }
        public virtual DbSet<IntervalRecord> IntervalRecordSet
        {
            get;
            set;
        }
        public virtual DbSet<IntervalRuleGroup> IntervalRuleGroupSet
        {
            get;
            set;
        }
        public virtual DbSet<RuleGroup> RuleGroupSet
        {
            get;
            set;
        }
        public virtual DbSet<RuleFeature> RuleFeatureSet
        {
            get;
            set;
        }
        public virtual DbSet<RuleElement> RuleElementSet
        {
            get;
            set;
        }
        public virtual DbSet<IntervalAttribute> IntervalAttributeSet
        {
            get;
            set;
        }
        public virtual DbSet<DisplayAttribute> DisplayAttributeSet
        {
            get;
            set;
        }
        public virtual DbSet<RuleTextSetting> RuleTextSettingSet
        {
            // Text settings point to their RuleFeature through the RuleFeatureId key on each row.
            // To find a feature's text setting, filter this set on that key, since
            // RuleFeature.RuleTextSetting is outside the model and EF leaves it unfilled.
            get;
            set;
        }
        public virtual DbSet<RulePatternSetting> RulePatternSettingSet
        {
            get;
            set;
        }
        public virtual DbSet<RuleSymbolSetting> RuleSymbolSettingSet
        {
            get;
            set;
        }
        public virtual DbSet<RuleLineSetting> RuleLineSettingSet
        {
            get;
            set;
        }
        public virtual DbSet<IntervalNumericValue> IntervalNumericValueSet
        {
            get;
            set;
        }
        public virtual DbSet<TIntervalDateTimeValue> TIntervalDateTimeValueSet
        {
            get;
            set;
        }
        public virtual DbSet<IntervalTimeValue> IntervalTimeValueSet
        {
            get;
            set;
        }
        public virtual DbSet<IntervalDateTimeValue> IntervalDateTimeValueSet
        {
            get;
            set;
        }
        public virtual DbSet<IntervalTextValue> IntervalTextValueSet
        {
            get;
            set;
        }
        public virtual DbSet<TZoneAttributeDefinition> TZoneAttributeDefinitionSet
        {
            get;
            set;
        }
        public virtual DbSet<ProducingReservoir> ProducingReservoirSet
        {
            get;
            set;
        }
        public virtual DbSet<SharedNameBase> SharedNameBaseSet
        {
            get;
            set;
        }
        public virtual DbSet<ProductionFlowHistory> ProductionFlowHistorySet
        {
            get;
            set;
        }
        public virtual DbSet<RasterLogName> RasterLogNameSet
        {
            get;
            set;
        }
        public virtual DbSet<ProductionVolumeHistory> ProductionVolumeHistorySet
        {
            get;
            set;
        }
        public virtual DbSet<ProductionImportedCumulative> ProductionImportedCumulativeSet
        {
            get;
            set;
        }
        public virtual DbSet<ProductionCumulativeCustomized> ProductionCumulativeCustomizedSet
        {
            get;
            set;
        }
        public virtual DbSet<ProductionCumulativeTotal> ProductionCumulativeTotalSet
        {
            get;
            set;
        }
        public virtual DbSet<PickedIntervalName> PickedIntervalNameSet
        {
            get;
            set;
        }
        public virtual DbSet<PickedInterval> PickedIntervalSet
        {
            get;
            set;
        }
        public virtual DbSet<CoreFormation> CoreFormationSet
        {
            get;
            set;
        }
        public virtual DbSet<CoreSampleAnalysis> CoreSampleAnalysisSet
        {
            get;
            set;
        }
        public virtual DbSet<CompositeLogName> CompositeLogNameSet
        {
            get;
            set;
        }
        public virtual DbSet<CoreSampleDescription> CoreSampleDescriptionSet
        {
            get;
            set;
        }
        public virtual DbSet<CompositeLogAttribute> CompositeLogAttributeSet
        {
            get;
            set;
        }
        public virtual DbSet<CompositeLogInterval> CompositeLogIntervalSet
        {
            get;
            set;
        }
        public virtual DbSet<FormationTestHeader> FormationTestHeaderSet
        {
            get;
            set;
        }
        public virtual DbSet<ProductionTestHeader> ProductionTestHeaderSet
        {
            get;
            set;
        }
        public virtual DbSet<TestMonthlyProduction> TestMonthlyProductionSet
        {
            get;
            set;
        }
        public virtual DbSet<TestInitialPotential> TestInitialPotentialSet
        {
            get;
            set;
        }
        public virtual DbSet<TestInitialPotentialPerforation> TestInitialPotentialPerforationSet
        {
            get;
            set;
        }
        public virtual DbSet<TestProduction> TestProductionSet
        {
            get;
            set;
        }
        public virtual DbSet<TestInitialPotentialTreatment> TestInitialPotentialTreatmentSet
        {
            get;
            set;
        }
        public virtual DbSet<TestProductionTreatment> TestProductionTreatmentSet
        {
            get;
            set;
        }
        public virtual DbSet<TestProductionPerforation> TestProductionPerforationSet
        {
            get;
            set;
        }
        public virtual DbSet<Synthetic> SyntheticSet
        {
            get;
            set;
        }
        public virtual DbSet<TSynthetic> TSyntheticSet
        {
            get;
            set;
        }
        public virtual DbSet<Contour> ContourSet
        {
            get;
            set;
        }
        public virtual DbSet<WellSubset> WellSubsetSet
        {
            get;
            set;
        }
        public virtual DbSet<FormationTopAlias> FormationTopAliasSet
        {
            get;
            set;
        }
        public virtual DbSet<WellSubsetSpatial> WellSubsetSpatialSet
        {
            get;
            set;
        }
        public virtual DbSet<TWellSubset> TWellSubsetSet
        {
            get;
            set;
        }
        public virtual DbSet<RasterLogAlias> RasterLogAliasSet
        {
            get;
            set;
        }
        public virtual DbSet<RasterLogNameAlias> RasterLogNameAliasSet
        {
            get;
            set;
        }
        public virtual DbSet<LineSetting> LineSettingSet
        {
            get;
            set;
        }
        public virtual DbSet<SymbolSetting> SymbolSettingSet
        {
            get;
            set;
        }
        public virtual DbSet<FaultPolyline> FaultPolylineSet
        {
            get;
            set;
        }
        public virtual DbSet<RasterLogAliasParam> RasterLogAliasParamSet
        {
            get;
            set;
        }
        public virtual DbSet<FaultPolylineName> FaultPolylineNameSet
        {
            get;
            set;
        }
        public virtual DbSet<FaultPolylineSubSet> FaultPolylineSubSetSet
        {
            get;
            set;
        }
        public virtual DbSet<FaultPolylineSubSetSetting> FaultPolylineSubSetSettingSet
        {
            get;
            set;
        }
        public virtual DbSet<Geobody> GeobodySet
        {
            get;
            set;
        }
        public virtual DbSet<GeobodyAttribute> GeobodyAttributeSet
        {
            // GeobodyAttributeSet is the last set property. A property declared after it needs its
            // own Add in GetObjectSetList, or the list will leave that set out.
            get;
            set;
        }
    }
}
