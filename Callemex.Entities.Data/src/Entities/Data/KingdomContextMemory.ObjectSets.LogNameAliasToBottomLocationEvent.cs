/*
 * Gives a context derived from Callemex.Data.Objects.MemoryObjectContext one typed entity set per
 * entity type, each created on demand and then reused. Every property in the region works the same
 * way. On its first read it calls the base context's CreateObjectSet<T>, passing the property's
 * own name as the set name, and stores the result in a backing field. Later reads return that
 * stored instance. There is no required call order: each set comes into being the first time a
 * caller touches its property, independently of the others.
 */
namespace Callemex.Entities.Data
{
    internal partial class KingdomContextMemory : Callemex.Data.Objects.MemoryObjectContext, IKingdomContext
    {
            #region Table Sets

        /// <summary>
        /// The ?? operator makes this getter lazy. While _logNameAliasSet is null, the right-hand
        /// assignment runs and CreateObjectSet is called. Its result is both stored in the field
        /// and returned as the value of the expression. Once the field is non-null, the left
        /// operand is returned and the right side is not evaluated, so
        /// CreateObjectSet&lt;LogNameAlias&gt; is not reached again for this context instance.
        /// </summary>
        public System.Data.Objects.IObjectSet<LogNameAlias> LogNameAliasSet
        {
            // Worked case: a first read with the field null calls
            // CreateObjectSet<LogNameAlias>("LogNameAliasSet"), caches the result and returns it.
            // A second read finds the field set and returns the same reference without calling
            // anything. If CreateObjectSet ever returned null, the field would stay null and every
            // read would call it again.
            get { return _logNameAliasSet  ?? (_logNameAliasSet = CreateObjectSet<LogNameAlias>("LogNameAliasSet")); }
        }

        /// <summary>
        /// The string literal is the property name spelled out in full. Renaming the property or
        /// its entity type without updating the literal keeps passing the old name to
        /// CreateObjectSet. The identifier and the string therefore have to be edited together.
        /// </summary>
        public System.Data.Objects.IObjectSet<Borehole> BoreholeSet
        {
            get { return _boreholeSet  ?? (_boreholeSet = CreateObjectSet<Borehole>("BoreholeSet")); }
        }

        /// <summary>
        /// Each property caches into its own field, so reading SharedNameSet has no effect on
        /// whether any other set in this region has been created yet.
        /// </summary>
        public System.Data.Objects.IObjectSet<SharedName> SharedNameSet
        {
            get { return _sharedNameSet  ?? (_sharedNameSet = CreateObjectSet<SharedName>("SharedNameSet")); }
        }

        /// <summary>
        /// The generic argument fixes the element type of the returned set, so only Namespace
        /// objects can be added to or queried from it. A different entity type needs its own
        /// property.
        /// </summary>
        public System.Data.Objects.IObjectSet<Namespace> NamespaceSet
        {
            get { return _namespaceSet  ?? (_namespaceSet = CreateObjectSet<Namespace>("NamespaceSet")); }
        }

        /// <summary>
        /// Callers holding this property get an IObjectSet&lt;ProductionVolumeCumulative&gt;. That
        /// interface from System.Data.Objects is queryable with LINQ and offers AddObject,
        /// DeleteObject, Attach and Detach. Reads and staged changes for this entity type both go
        /// through this one set.
        /// </summary>
        public System.Data.Objects.IObjectSet<ProductionVolumeCumulative> ProductionVolumeCumulativeSet
        {
            get { return _productionVolumeCumulativeSet  ?? (_productionVolumeCumulativeSet = CreateObjectSet<ProductionVolumeCumulative>("ProductionVolumeCumulativeSet")); }
        }

        /// <summary>
        /// Because the cached reference is reused, code that adds a Well through one read of
        /// WellSet and queries through a later read is working with the same set object, not two
        /// separate ones.
        /// </summary>
        public System.Data.Objects.IObjectSet<Well> WellSet
        {
            get { return _wellSet  ?? (_wellSet = CreateObjectSet<Well>("WellSet")); }
        }

        /// <summary>
        /// ForecastSet and ForecastSegmentSet below are independent properties with separate fields
        /// and names. Creating one does not create the other, even though their entity names share
        /// a prefix.
        /// </summary>
        public System.Data.Objects.IObjectSet<Forecast> ForecastSet
        {
            get { return _forecastSet  ?? (_forecastSet = CreateObjectSet<Forecast>("ForecastSet")); }
        }

        public System.Data.Objects.IObjectSet<ForecastSegment> ForecastSegmentSet
        {
            get { return _forecastSegmentSet  ?? (_forecastSegmentSet = CreateObjectSet<ForecastSegment>("ForecastSegmentSet")); }
        }

        /// <summary>
        /// VolumeSet, VolumePolygonSet and the three VolumeLayer sets that follow each pass a
        /// distinct name to CreateObjectSet. A copy-paste edit that left two of them with the same
        /// literal would pass one name for two different entity types.
        /// </summary>
        public System.Data.Objects.IObjectSet<Volume> VolumeSet
        {
            get { return _volumeSet  ?? (_volumeSet = CreateObjectSet<Volume>("VolumeSet")); }
        }

        public System.Data.Objects.IObjectSet<VolumePolygon> VolumePolygonSet
        {
            get { return _volumePolygonSet  ?? (_volumePolygonSet = CreateObjectSet<VolumePolygon>("VolumePolygonSet")); }
        }

        public System.Data.Objects.IObjectSet<VolumeLayerResult> VolumeLayerResultSet
        {
            get { return _volumeLayerResultSet  ?? (_volumeLayerResultSet = CreateObjectSet<VolumeLayerResult>("VolumeLayerResultSet")); }
        }

        /// <summary>
        /// The property order here is not significant. VolumeLayerPropertySet appears before
        /// VolumeLayerSet, yet nothing in the getters depends on one set existing before another.
        /// </summary>
        public System.Data.Objects.IObjectSet<VolumeLayerProperty> VolumeLayerPropertySet
        {
            get { return _volumeLayerPropertySet  ?? (_volumeLayerPropertySet = CreateObjectSet<VolumeLayerProperty>("VolumeLayerPropertySet")); }
        }

        public System.Data.Objects.IObjectSet<VolumeLayer> VolumeLayerSet
        {
            get { return _volumeLayerSet  ?? (_volumeLayerSet = CreateObjectSet<VolumeLayer>("VolumeLayerSet")); }
        }

        /// <summary>
        /// EcoCaseSet opens a run of Eco-prefixed sets. Each is still created and cached on its own
        /// first read, with no shared initialisation among them.
        /// </summary>
        public System.Data.Objects.IObjectSet<EcoCase> EcoCaseSet
        {
            get { return _ecoCaseSet  ?? (_ecoCaseSet = CreateObjectSet<EcoCase>("EcoCaseSet")); }
        }

        public System.Data.Objects.IObjectSet<EcoScenario> EcoScenarioSet
        {
            get { return _ecoScenarioSet  ?? (_ecoScenarioSet = CreateObjectSet<EcoScenario>("EcoScenarioSet")); }
        }

        public System.Data.Objects.IObjectSet<EcoProductPrice> EcoProductPriceSet
        {
            get { return _ecoProductPriceSet  ?? (_ecoProductPriceSet = CreateObjectSet<EcoProductPrice>("EcoProductPriceSet")); }
        }

        /// <summary>
        /// ObjectLinkSet follows the same lazy pattern. The first access pays the cost of
        /// CreateObjectSet, and every later access is a field read plus a null check.
        /// </summary>
        public System.Data.Objects.IObjectSet<ObjectLink> ObjectLinkSet
        {
            get { return _objectLinkSet  ?? (_objectLinkSet = CreateObjectSet<ObjectLink>("ObjectLinkSet")); }
        }

        public System.Data.Objects.IObjectSet<ProductionEntity> ProductionEntitySet
        {
            get { return _productionEntitySet  ?? (_productionEntitySet = CreateObjectSet<ProductionEntity>("ProductionEntitySet")); }
        }

        /// <summary>
        /// The literal "ProducingFieldSet" must stay identical to the property name, including
        /// case, for the name passed to CreateObjectSet to match the identifier callers see.
        /// </summary>
        public System.Data.Objects.IObjectSet<ProducingField> ProducingFieldSet
        {
            get { return _producingFieldSet  ?? (_producingFieldSet = CreateObjectSet<ProducingField>("ProducingFieldSet")); }
        }

        public System.Data.Objects.IObjectSet<Symbol> SymbolSet
        {
            get { return _symbolSet  ?? (_symbolSet = CreateObjectSet<Symbol>("SymbolSet")); }
        }

        /// <summary>
        /// AuditUserSet is created only if some caller reads it. A context on which it is never
        /// touched never calls CreateObjectSet&lt;AuditUser&gt;.
        /// </summary>
        public System.Data.Objects.IObjectSet<AuditUser> AuditUserSet
        {
            get { return _auditUserSet  ?? (_auditUserSet = CreateObjectSet<AuditUser>("AuditUserSet")); }
        }

        /// <summary>
        /// The Eco sets from here to EcoTaxConstraintSet each use their own entity type. EcoCapex,
        /// EcoCapexAmortize and EcoCapexDepreciate are three distinct type arguments, so the three
        /// sets do not share elements.
        /// </summary>
        public System.Data.Objects.IObjectSet<EcoAmountConstraint> EcoAmountConstraintSet
        {
            get { return _ecoAmountConstraintSet  ?? (_ecoAmountConstraintSet = CreateObjectSet<EcoAmountConstraint>("EcoAmountConstraintSet")); }
        }

        public System.Data.Objects.IObjectSet<EcoCapex> EcoCapexSet
        {
            get { return _ecoCapexSet  ?? (_ecoCapexSet = CreateObjectSet<EcoCapex>("EcoCapexSet")); }
        }

        public System.Data.Objects.IObjectSet<EcoCapexAmortize> EcoCapexAmortizeSet
        {
            get { return _ecoCapexAmortizeSet  ?? (_ecoCapexAmortizeSet = CreateObjectSet<EcoCapexAmortize>("EcoCapexAmortizeSet")); }
        }

        public System.Data.Objects.IObjectSet<EcoCapexDepreciate> EcoCapexDepreciateSet
        {
            get { return _ecoCapexDepreciateSet  ?? (_ecoCapexDepreciateSet = CreateObjectSet<EcoCapexDepreciate>("EcoCapexDepreciateSet")); }
        }

        public System.Data.Objects.IObjectSet<EcoInterestConstraint> EcoInterestConstraintSet
        {
            get { return _ecoInterestConstraintSet  ?? (_ecoInterestConstraintSet = CreateObjectSet<EcoInterestConstraint>("EcoInterestConstraintSet")); }
        }

        public System.Data.Objects.IObjectSet<EcoOpex> EcoOpexSet
        {
            get { return _ecoOpexSet  ?? (_ecoOpexSet = CreateObjectSet<EcoOpex>("EcoOpexSet")); }
        }

        public System.Data.Objects.IObjectSet<EcoProductInterest> EcoProductInterestSet
        {
            get { return _ecoProductInterestSet  ?? (_ecoProductInterestSet = CreateObjectSet<EcoProductInterest>("EcoProductInterestSet")); }
        }

        public System.Data.Objects.IObjectSet<EcoProductProduction> EcoProductProductionSet
        {
            get { return _ecoProductProductionSet  ?? (_ecoProductProductionSet = CreateObjectSet<EcoProductProduction>("EcoProductProductionSet")); }
        }

        /// <summary>
        /// EcoScenarioResultSet and EcoScenarioSet are separate members. Reading results through
        /// this property does not touch the scenario set above or cause it to be created.
        /// </summary>
        public System.Data.Objects.IObjectSet<EcoScenarioResult> EcoScenarioResultSet
        {
            get { return _ecoScenarioResultSet  ?? (_ecoScenarioResultSet = CreateObjectSet<EcoScenarioResult>("EcoScenarioResultSet")); }
        }

        public System.Data.Objects.IObjectSet<EcoTax> EcoTaxSet
        {
            get { return _ecoTaxSet  ?? (_ecoTaxSet = CreateObjectSet<EcoTax>("EcoTaxSet")); }
        }

        public System.Data.Objects.IObjectSet<EcoTaxConstraint> EcoTaxConstraintSet
        {
            get { return _ecoTaxConstraintSet  ?? (_ecoTaxConstraintSet = CreateObjectSet<EcoTaxConstraint>("EcoTaxConstraintSet")); }
        }

        /// <summary>
        /// A property name ending in "VisSet" still follows the plain rule: the string passed is
        /// exactly "WellVisSet", the property's own name.
        /// </summary>
        public System.Data.Objects.IObjectSet<WellVis> WellVisSet
        {
            get { return _wellVisSet  ?? (_wellVisSet = CreateObjectSet<WellVis>("WellVisSet")); }
        }

        /// <summary>
        /// SurveySet, SurveyData2DSet, SurveyData3DSet, SurveyDetailsSet and SurveyDetails2Set are
        /// five independent members. Names that differ only by a digit or suffix need extra care
        /// that field, type argument and literal all carry the same suffix.
        /// </summary>
        public System.Data.Objects.IObjectSet<Survey> SurveySet
        {
            get { return _surveySet  ?? (_surveySet = CreateObjectSet<Survey>("SurveySet")); }
        }

        public System.Data.Objects.IObjectSet<SurveyData2D> SurveyData2DSet
        {
            get { return _surveyData2DSet  ?? (_surveyData2DSet = CreateObjectSet<SurveyData2D>("SurveyData2DSet")); }
        }

        public System.Data.Objects.IObjectSet<SurveyData3D> SurveyData3DSet
        {
            get { return _surveyData3DSet  ?? (_surveyData3DSet = CreateObjectSet<SurveyData3D>("SurveyData3DSet")); }
        }

        public System.Data.Objects.IObjectSet<SurveyDetails> SurveyDetailsSet
        {
            get { return _surveyDetailsSet  ?? (_surveyDetailsSet = CreateObjectSet<SurveyDetails>("SurveyDetailsSet")); }
        }

        /// <summary>
        /// Here the digit sits between the type name and "Set": the type is SurveyDetails2, the
        /// field _surveyDetails2Set and the literal "SurveyDetails2Set". All three must agree for
        /// this property to cache and name its own set rather than the SurveyDetails one.
        /// </summary>
        public System.Data.Objects.IObjectSet<SurveyDetails2> SurveyDetails2Set
        {
            get { return _surveyDetails2Set  ?? (_surveyDetails2Set = CreateObjectSet<SurveyDetails2>("SurveyDetails2Set")); }
        }

        public System.Data.Objects.IObjectSet<SeismicType> SeismicTypeSet
        {
            get { return _seismicTypeSet  ?? (_seismicTypeSet = CreateObjectSet<SeismicType>("SeismicTypeSet")); }
        }

        public System.Data.Objects.IObjectSet<Culture> CultureSet
        {
            get { return _cultureSet  ?? (_cultureSet = CreateObjectSet<Culture>("CultureSet")); }
        }

        /// <summary>
        /// SeismicData1Set through SeismicData4Set differ only in their digit. Each getter tests
        /// and assigns its own numbered field, so a mismatched digit in any one getter would cache
        /// one entity type's set under another's property.
        /// </summary>
        public System.Data.Objects.IObjectSet<SeismicData1> SeismicData1Set
        {
            get { return _seismicData1Set  ?? (_seismicData1Set = CreateObjectSet<SeismicData1>("SeismicData1Set")); }
        }

        public System.Data.Objects.IObjectSet<SeismicData2> SeismicData2Set
        {
            get { return _seismicData2Set  ?? (_seismicData2Set = CreateObjectSet<SeismicData2>("SeismicData2Set")); }
        }

        public System.Data.Objects.IObjectSet<SeismicData3> SeismicData3Set
        {
            get { return _seismicData3Set  ?? (_seismicData3Set = CreateObjectSet<SeismicData3>("SeismicData3Set")); }
        }

        public System.Data.Objects.IObjectSet<SeismicData4> SeismicData4Set
        {
            get { return _seismicData4Set  ?? (_seismicData4Set = CreateObjectSet<SeismicData4>("SeismicData4Set")); }
        }

        /// <summary>
        /// AuthoredNameSet and DisplayInfoSet work the same way. On first read the entity type and
        /// name go to CreateObjectSet together, and the stored result is returned directly.
        /// </summary>
        public System.Data.Objects.IObjectSet<AuthoredName> AuthoredNameSet
        {
            get { return _authoredNameSet  ?? (_authoredNameSet = CreateObjectSet<AuthoredName>("AuthoredNameSet")); }
        }

        public System.Data.Objects.IObjectSet<DisplayInfo> DisplayInfoSet
        {
            get { return _displayInfoSet  ?? (_displayInfoSet = CreateObjectSet<DisplayInfo>("DisplayInfoSet")); }
        }

        public System.Data.Objects.IObjectSet<FormationTopName> FormationTopNameSet
        {
            get { return _formationTopNameSet  ?? (_formationTopNameSet = CreateObjectSet<FormationTopName>("FormationTopNameSet")); }
        }

        public System.Data.Objects.IObjectSet<SurfacePick> SurfacePickSet
        {
            get { return _surfacePickSet  ?? (_surfacePickSet = CreateObjectSet<SurfacePick>("SurfacePickSet")); }
        }

        /// <summary>
        /// DeviationSurveySet and ActiveDeviationSet are separate entity types with separate
        /// caches. Creating one has no bearing on the other.
        /// </summary>
        public System.Data.Objects.IObjectSet<DeviationSurvey> DeviationSurveySet
        {
            get { return _deviationSurveySet  ?? (_deviationSurveySet = CreateObjectSet<DeviationSurvey>("DeviationSurveySet")); }
        }

        public System.Data.Objects.IObjectSet<ActiveDeviation> ActiveDeviationSet
        {
            get { return _activeDeviationSet  ?? (_activeDeviationSet = CreateObjectSet<ActiveDeviation>("ActiveDeviationSet")); }
        }

        public System.Data.Objects.IObjectSet<TimeDepthData> TimeDepthDataSet
        {
            get { return _timeDepthDataSet  ?? (_timeDepthDataSet = CreateObjectSet<TimeDepthData>("TimeDepthDataSet")); }
        }

        /// <summary>
        /// LogDataSet is unrelated to LogNameAliasSet at the top beyond the shared pattern. Each
        /// keeps its own field and is created on its own first access.
        /// </summary>
        public System.Data.Objects.IObjectSet<LogData> LogDataSet
        {
            get { return _logDataSet  ?? (_logDataSet = CreateObjectSet<LogData>("LogDataSet")); }
        }

        public System.Data.Objects.IObjectSet<ForecastTemplate> ForecastTemplateSet
        {
            get { return _forecastTemplateSet  ?? (_forecastTemplateSet = CreateObjectSet<ForecastTemplate>("ForecastTemplateSet")); }
        }

        public System.Data.Objects.IObjectSet<Geophone> GeophoneSet
        {
            get { return _geophoneSet  ?? (_geophoneSet = CreateObjectSet<Geophone>("GeophoneSet")); }
        }

        /// <summary>
        /// The T-prefixed sets, from TForecastSet through TEcoCaseSet here and the other T-prefixed
        /// types later, take type arguments distinct from their unprefixed counterparts. Objects in
        /// TForecastSet are not reached through ForecastSet, and the reverse holds too.
        /// </summary>
        public System.Data.Objects.IObjectSet<TForecast> TForecastSet
        {
            get { return _tForecastSet  ?? (_tForecastSet = CreateObjectSet<TForecast>("TForecastSet")); }
        }

        public System.Data.Objects.IObjectSet<TForecastTemplate> TForecastTemplateSet
        {
            get { return _tForecastTemplateSet  ?? (_tForecastTemplateSet = CreateObjectSet<TForecastTemplate>("TForecastTemplateSet")); }
        }

        public System.Data.Objects.IObjectSet<TVolume> TVolumeSet
        {
            get { return _tVolumeSet  ?? (_tVolumeSet = CreateObjectSet<TVolume>("TVolumeSet")); }
        }

        public System.Data.Objects.IObjectSet<TEcoCase> TEcoCaseSet
        {
            get { return _tEcoCaseSet  ?? (_tEcoCaseSet = CreateObjectSet<TEcoCase>("TEcoCaseSet")); }
        }

        /// <summary>
        /// BaseManagerObjectSet uses BaseManagerObject as its type argument in the same way as the
        /// other entity types. The getter applies no special handling to it.
        /// </summary>
        public System.Data.Objects.IObjectSet<BaseManagerObject> BaseManagerObjectSet
        {
            get { return _baseManagerObjectSet  ?? (_baseManagerObjectSet = CreateObjectSet<BaseManagerObject>("BaseManagerObjectSet")); }
        }

        public System.Data.Objects.IObjectSet<Grid> GridSet
        {
            get { return _gridSet  ?? (_gridSet = CreateObjectSet<Grid>("GridSet")); }
        }

        /// <summary>
        /// SeismicData2DSet is distinct from both SeismicData2Set above and SurveyData2DSet. Three
        /// similar names map to three different entity types and three different literal names.
        /// </summary>
        public System.Data.Objects.IObjectSet<SeismicData2D> SeismicData2DSet
        {
            get { return _seismicData2DSet  ?? (_seismicData2DSet = CreateObjectSet<SeismicData2D>("SeismicData2DSet")); }
        }

        public System.Data.Objects.IObjectSet<SeismicLine2D> SeismicLine2DSet
        {
            get { return _seismicLine2DSet  ?? (_seismicLine2DSet = CreateObjectSet<SeismicLine2D>("SeismicLine2DSet")); }
        }

        /// <summary>
        /// FaultSet and FaultPolygonSet are created independently. Reading polygons does not first
        /// create the fault set.
        /// </summary>
        public System.Data.Objects.IObjectSet<Fault> FaultSet
        {
            get { return _faultSet  ?? (_faultSet = CreateObjectSet<Fault>("FaultSet")); }
        }

        public System.Data.Objects.IObjectSet<FaultPolygon> FaultPolygonSet
        {
            get { return _faultPolygonSet  ?? (_faultPolygonSet = CreateObjectSet<FaultPolygon>("FaultPolygonSet")); }
        }

        public System.Data.Objects.IObjectSet<VendorKey> VendorKeySet
        {
            get { return _vendorKeySet  ?? (_vendorKeySet = CreateObjectSet<VendorKey>("VendorKeySet")); }
        }

        /// <summary>
        /// CompletionHeaderSet and TCompletionHeaderSet are one of several plain/T-prefixed pairs.
        /// Each member of a pair holds its own cached set, so changes staged on one set are not
        /// visible through the other.
        /// </summary>
        public System.Data.Objects.IObjectSet<CompletionHeader> CompletionHeaderSet
        {
            get { return _completionHeaderSet  ?? (_completionHeaderSet = CreateObjectSet<CompletionHeader>("CompletionHeaderSet")); }
        }

        public System.Data.Objects.IObjectSet<TCompletionHeader> TCompletionHeaderSet
        {
            get { return _tCompletionHeaderSet  ?? (_tCompletionHeaderSet = CreateObjectSet<TCompletionHeader>("TCompletionHeaderSet")); }
        }

        public System.Data.Objects.IObjectSet<SeismicSurvey3D> SeismicSurvey3DSet
        {
            get { return _seismicSurvey3DSet  ?? (_seismicSurvey3DSet = CreateObjectSet<SeismicSurvey3D>("SeismicSurvey3DSet")); }
        }

        /// <summary>
        /// The four AbsObj sets are independent members. AbsObjSet, AbsObjAttribSet,
        /// AbsObjAVStringSet and AbsObjHeaderSet each call CreateObjectSet only on their own first
        /// read.
        /// </summary>
        public System.Data.Objects.IObjectSet<AbsObj> AbsObjSet
        {
            get { return _absObjSet  ?? (_absObjSet = CreateObjectSet<AbsObj>("AbsObjSet")); }
        }

        public System.Data.Objects.IObjectSet<AbsObjAttrib> AbsObjAttribSet
        {
            get { return _absObjAttribSet  ?? (_absObjAttribSet = CreateObjectSet<AbsObjAttrib>("AbsObjAttribSet")); }
        }

        public System.Data.Objects.IObjectSet<AbsObjAVString> AbsObjAVStringSet
        {
            get { return _absObjAVStringSet  ?? (_absObjAVStringSet = CreateObjectSet<AbsObjAVString>("AbsObjAVStringSet")); }
        }

        public System.Data.Objects.IObjectSet<AbsObjHeader> AbsObjHeaderSet
        {
            get { return _absObjHeaderSet  ?? (_absObjHeaderSet = CreateObjectSet<AbsObjHeader>("AbsObjHeaderSet")); }
        }

        public System.Data.Objects.IObjectSet<Surface> SurfaceSet
        {
            get { return _surfaceSet  ?? (_surfaceSet = CreateObjectSet<Surface>("SurfaceSet")); }
        }

        /// <summary>
        /// ZoneSet begins the Zone-related group, which includes ZoneAttributeDefinition,
        /// ZoneInterval, the three ZoneAttribute value types and the two T-prefixed zone sets. None
        /// of these getters depends on another having been read first.
        /// </summary>
        public System.Data.Objects.IObjectSet<Zone> ZoneSet
        {
            get { return _zoneSet  ?? (_zoneSet = CreateObjectSet<Zone>("ZoneSet")); }
        }

        public System.Data.Objects.IObjectSet<ZoneAttributeDefinition> ZoneAttributeDefinitionSet
        {
            get { return _zoneAttributeDefinitionSet  ?? (_zoneAttributeDefinitionSet = CreateObjectSet<ZoneAttributeDefinition>("ZoneAttributeDefinitionSet")); }
        }

        public System.Data.Objects.IObjectSet<ZoneInterval> ZoneIntervalSet
        {
            get { return _zoneIntervalSet  ?? (_zoneIntervalSet = CreateObjectSet<ZoneInterval>("ZoneIntervalSet")); }
        }

        public System.Data.Objects.IObjectSet<ZoneAttributeFloat> ZoneAttributeFloatSet
        {
            get { return _zoneAttributeFloatSet  ?? (_zoneAttributeFloatSet = CreateObjectSet<ZoneAttributeFloat>("ZoneAttributeFloatSet")); }
        }

        public System.Data.Objects.IObjectSet<TZone> TZoneSet
        {
            get { return _tZoneSet  ?? (_tZoneSet = CreateObjectSet<TZone>("TZoneSet")); }
        }

        /// <summary>
        /// TZoneIntervalAV2Set carries the "AV2" suffix through field, type argument and literal
        /// alike. Keep all three in step when editing.
        /// </summary>
        public System.Data.Objects.IObjectSet<TZoneIntervalAV2> TZoneIntervalAV2Set
        {
            get { return _tZoneIntervalAV2Set  ?? (_tZoneIntervalAV2Set = CreateObjectSet<TZoneIntervalAV2>("TZoneIntervalAV2Set")); }
        }

        public System.Data.Objects.IObjectSet<ZoneAttributeDate> ZoneAttributeDateSet
        {
            get { return _zoneAttributeDateSet  ?? (_zoneAttributeDateSet = CreateObjectSet<ZoneAttributeDate>("ZoneAttributeDateSet")); }
        }

        public System.Data.Objects.IObjectSet<ZoneAttributeText> ZoneAttributeTextSet
        {
            get { return _zoneAttributeTextSet  ?? (_zoneAttributeTextSet = CreateObjectSet<ZoneAttributeText>("ZoneAttributeTextSet")); }
        }

        /// <summary>
        /// BoreholeNoteTextSet and BoreholeNoteAttributeSet follow the same lazy, cached pattern,
        /// with one field per set.
        /// </summary>
        public System.Data.Objects.IObjectSet<BoreholeNoteText> BoreholeNoteTextSet
        {
            get { return _boreholeNoteTextSet  ?? (_boreholeNoteTextSet = CreateObjectSet<BoreholeNoteText>("BoreholeNoteTextSet")); }
        }

        public System.Data.Objects.IObjectSet<BoreholeNoteAttribute> BoreholeNoteAttributeSet
        {
            get { return _boreholeNoteAttributeSet  ?? (_boreholeNoteAttributeSet = CreateObjectSet<BoreholeNoteAttribute>("BoreholeNoteAttributeSet")); }
        }

        public System.Data.Objects.IObjectSet<CoordinateSystem> CoordinateSystemSet
        {
            get { return _coordinateSystemSet  ?? (_coordinateSystemSet = CreateObjectSet<CoordinateSystem>("CoordinateSystemSet")); }
        }

        /// <summary>
        /// WellFootage, TWellFootage, BoreholeFootage and BoreholeLandingFootage form four separate
        /// sets with four separate caches. The similar names share no state.
        /// </summary>
        public System.Data.Objects.IObjectSet<WellFootage> WellFootageSet
        {
            get { return _wellFootageSet  ?? (_wellFootageSet = CreateObjectSet<WellFootage>("WellFootageSet")); }
        }

        public System.Data.Objects.IObjectSet<TWellFootage> TWellFootageSet
        {
            get { return _tWellFootageSet  ?? (_tWellFootageSet = CreateObjectSet<TWellFootage>("TWellFootageSet")); }
        }

        public System.Data.Objects.IObjectSet<BoreholeFootage> BoreholeFootageSet
        {
            get { return _boreholeFootageSet  ?? (_boreholeFootageSet = CreateObjectSet<BoreholeFootage>("BoreholeFootageSet")); }
        }

        public System.Data.Objects.IObjectSet<BoreholeLandingFootage> BoreholeLandingFootageSet
        {
            get { return _boreholeLandingFootageSet  ?? (_boreholeLandingFootageSet = CreateObjectSet<BoreholeLandingFootage>("BoreholeLandingFootageSet")); }
        }

        public System.Data.Objects.IObjectSet<WellLocation> WellLocationSet
        {
            get { return _wellLocationSet  ?? (_wellLocationSet = CreateObjectSet<WellLocation>("WellLocationSet")); }
        }

        /// <summary>
        /// The TTest sets here and further down each create their set on first read.
        /// TTestOfInitialPotentialOrProductionSet is the longest literal in the region and still
        /// equals its property name character for character.
        /// </summary>
        public System.Data.Objects.IObjectSet<TTestHeader> TTestHeaderSet
        {
            get { return _tTestHeaderSet  ?? (_tTestHeaderSet = CreateObjectSet<TTestHeader>("TTestHeaderSet")); }
        }

        public System.Data.Objects.IObjectSet<TTestOfInitialPotentialOrProduction> TTestOfInitialPotentialOrProductionSet
        {
            get { return _tTestOfInitialPotentialOrProductionSet  ?? (_tTestOfInitialPotentialOrProductionSet = CreateObjectSet<TTestOfInitialPotentialOrProduction>("TTestOfInitialPotentialOrProductionSet")); }
        }

        public System.Data.Objects.IObjectSet<TTestPerforation> TTestPerforationSet
        {
            get { return _tTestPerforationSet  ?? (_tTestPerforationSet = CreateObjectSet<TTestPerforation>("TTestPerforationSet")); }
        }

        public System.Data.Objects.IObjectSet<TTestTreatment> TTestTreatmentSet
        {
            get { return _tTestTreatmentSet  ?? (_tTestTreatmentSet = CreateObjectSet<TTestTreatment>("TTestTreatmentSet")); }
        }

        /// <summary>
        /// TWellTexasSet, WellTexasSet and BoreholeTexasSet are separate entity types. The same
        /// three-way split appears below for TownshipRange and Offshore, and each of the nine
        /// properties keeps its own field.
        /// </summary>
        public System.Data.Objects.IObjectSet<TWellTexas> TWellTexasSet
        {
            get { return _tWellTexasSet  ?? (_tWellTexasSet = CreateObjectSet<TWellTexas>("TWellTexasSet")); }
        }

        public System.Data.Objects.IObjectSet<WellTexas> WellTexasSet
        {
            get { return _wellTexasSet  ?? (_wellTexasSet = CreateObjectSet<WellTexas>("WellTexasSet")); }
        }

        public System.Data.Objects.IObjectSet<BoreholeTexas> BoreholeTexasSet
        {
            get { return _boreholeTexasSet  ?? (_boreholeTexasSet = CreateObjectSet<BoreholeTexas>("BoreholeTexasSet")); }
        }

        public System.Data.Objects.IObjectSet<TTestFormation> TTestFormationSet
        {
            get { return _tTestFormationSet  ?? (_tTestFormationSet = CreateObjectSet<TTestFormation>("TTestFormationSet")); }
        }

        /// <summary>
        /// TestFormationSet and TTestFormationSet above are distinct sets. The Test-prefixed sets
        /// that follow, TestAof, TestAof4Point, TestPipeRecovery and TestMaterialsToSurface, are
        /// plain unprefixed types.
        /// </summary>
        public System.Data.Objects.IObjectSet<TestFormation> TestFormationSet
        {
            get { return _testFormationSet  ?? (_testFormationSet = CreateObjectSet<TestFormation>("TestFormationSet")); }
        }

        public System.Data.Objects.IObjectSet<TestAof> TestAofSet
        {
            get { return _testAofSet  ?? (_testAofSet = CreateObjectSet<TestAof>("TestAofSet")); }
        }

        public System.Data.Objects.IObjectSet<TestAof4Point> TestAof4PointSet
        {
            get { return _testAof4PointSet  ?? (_testAof4PointSet = CreateObjectSet<TestAof4Point>("TestAof4PointSet")); }
        }

        public System.Data.Objects.IObjectSet<TestPipeRecovery> TestPipeRecoverySet
        {
            get { return _testPipeRecoverySet  ?? (_testPipeRecoverySet = CreateObjectSet<TestPipeRecovery>("TestPipeRecoverySet")); }
        }

        public System.Data.Objects.IObjectSet<TestMaterialsToSurface> TestMaterialsToSurfaceSet
        {
            get { return _testMaterialsToSurfaceSet  ?? (_testMaterialsToSurfaceSet = CreateObjectSet<TestMaterialsToSurface>("TestMaterialsToSurfaceSet")); }
        }

        public System.Data.Objects.IObjectSet<TWellTownshipRange> TWellTownshipRangeSet
        {
            get { return _tWellTownshipRangeSet  ?? (_tWellTownshipRangeSet = CreateObjectSet<TWellTownshipRange>("TWellTownshipRangeSet")); }
        }

        public System.Data.Objects.IObjectSet<WellTownshipRange> WellTownshipRangeSet
        {
            get { return _wellTownshipRangeSet  ?? (_wellTownshipRangeSet = CreateObjectSet<WellTownshipRange>("WellTownshipRangeSet")); }
        }

        public System.Data.Objects.IObjectSet<BoreholeTownshipRange> BoreholeTownshipRangeSet
        {
            get { return _boreholeTownshipRangeSet  ?? (_boreholeTownshipRangeSet = CreateObjectSet<BoreholeTownshipRange>("BoreholeTownshipRangeSet")); }
        }

        public System.Data.Objects.IObjectSet<TWellOffshore> TWellOffshoreSet
        {
            get { return _tWellOffshoreSet  ?? (_tWellOffshoreSet = CreateObjectSet<TWellOffshore>("TWellOffshoreSet")); }
        }

        public System.Data.Objects.IObjectSet<WellOffshore> WellOffshoreSet
        {
            get { return _wellOffshoreSet  ?? (_wellOffshoreSet = CreateObjectSet<WellOffshore>("WellOffshoreSet")); }
        }

        public System.Data.Objects.IObjectSet<BoreholeOffshore> BoreholeOffshoreSet
        {
            get { return _boreholeOffshoreSet  ?? (_boreholeOffshoreSet = CreateObjectSet<BoreholeOffshore>("BoreholeOffshoreSet")); }
        }

        /// <summary>
        /// CoreRecoveryOperationSet and CoreDescriptionSet are created lazily and independently,
        /// like every other set in the region.
        /// </summary>
        public System.Data.Objects.IObjectSet<CoreRecoveryOperation> CoreRecoveryOperationSet
        {
            get { return _coreRecoveryOperationSet  ?? (_coreRecoveryOperationSet = CreateObjectSet<CoreRecoveryOperation>("CoreRecoveryOperationSet")); }
        }

        public System.Data.Objects.IObjectSet<CoreDescription> CoreDescriptionSet
        {
            get { return _coreDescriptionSet  ?? (_coreDescriptionSet = CreateObjectSet<CoreDescription>("CoreDescriptionSet")); }
        }

        public System.Data.Objects.IObjectSet<TTestMonthlyProduction> TTestMonthlyProductionSet
        {
            get { return _tTestMonthlyProductionSet  ?? (_tTestMonthlyProductionSet = CreateObjectSet<TTestMonthlyProduction>("TTestMonthlyProductionSet")); }
        }

        public System.Data.Objects.IObjectSet<TTestSurfacePressure> TTestSurfacePressureSet
        {
            get { return _tTestSurfacePressureSet  ?? (_tTestSurfacePressureSet = CreateObjectSet<TTestSurfacePressure>("TTestSurfacePressureSet")); }
        }

        public System.Data.Objects.IObjectSet<CompletionSqueeze> CompletionSqueezeSet
        {
            get { return _completionSqueezeSet  ?? (_completionSqueezeSet = CreateObjectSet<CompletionSqueeze>("CompletionSqueezeSet")); }
        }

        /// <summary>
        /// ProductionDispositionHistorySet is separate from ProductionEntitySet and
        /// ProductionVolumeCumulativeSet, even though the three share a name prefix.
        /// </summary>
        public System.Data.Objects.IObjectSet<ProductionDispositionHistory> ProductionDispositionHistorySet
        {
            get { return _productionDispositionHistorySet  ?? (_productionDispositionHistorySet = CreateObjectSet<ProductionDispositionHistory>("ProductionDispositionHistorySet")); }
        }

        public System.Data.Objects.IObjectSet<TCompletionTubing> TCompletionTubingSet
        {
            get { return _tCompletionTubingSet  ?? (_tCompletionTubingSet = CreateObjectSet<TCompletionTubing>("TCompletionTubingSet")); }
        }

        public System.Data.Objects.IObjectSet<CompletionTubing> CompletionTubingSet
        {
            get { return _completionTubingSet  ?? (_completionTubingSet = CreateObjectSet<CompletionTubing>("CompletionTubingSet")); }
        }

        /// <summary>
        /// TCompletionPerfSet and CompletionPerfSet, like the tubing pair above, are two cached
        /// sets over two different entity types.
        /// </summary>
        public System.Data.Objects.IObjectSet<TCompletionPerf> TCompletionPerfSet
        {
            get { return _tCompletionPerfSet  ?? (_tCompletionPerfSet = CreateObjectSet<TCompletionPerf>("TCompletionPerfSet")); }
        }

        public System.Data.Objects.IObjectSet<CompletionPerf> CompletionPerfSet
        {
            get { return _completionPerfSet  ?? (_completionPerfSet = CreateObjectSet<CompletionPerf>("CompletionPerfSet")); }
        }

        /// <summary>
        /// DrillCasingSet, DrillLinerSet and DrillMudReportSet each own a field and a literal name.
        /// The Drill prefix implies no shared creation.
        /// </summary>
        public System.Data.Objects.IObjectSet<DrillCasing> DrillCasingSet
        {
            get { return _drillCasingSet  ?? (_drillCasingSet = CreateObjectSet<DrillCasing>("DrillCasingSet")); }
        }

        public System.Data.Objects.IObjectSet<DrillLiner> DrillLinerSet
        {
            get { return _drillLinerSet  ?? (_drillLinerSet = CreateObjectSet<DrillLiner>("DrillLinerSet")); }
        }

        public System.Data.Objects.IObjectSet<DrillMudReport> DrillMudReportSet
        {
            get { return _drillMudReportSet  ?? (_drillMudReportSet = CreateObjectSet<DrillMudReport>("DrillMudReportSet")); }
        }

        /// <summary>
        /// A new entity type is added to this context in the same shape: a field of type
        /// IObjectSet&lt;T&gt;, and a getter that returns the field or else assigns it from
        /// CreateObjectSet&lt;T&gt; using the property's own name as the string.
        /// </summary>
        public System.Data.Objects.IObjectSet<BottomLocationEvent> BottomLocationEventSet
        {
            get { return _bottomLocationEventSet  ?? (_bottomLocationEventSet = CreateObjectSet<BottomLocationEvent>("BottomLocationEventSet")); }
        }

            #endregion
    }
}
