/*
 * Gives the Kingdom object context one typed entity-set accessor per entity type. Each set is
 * built lazily by CreateObjectSet on its first get, then cached in a field for the rest of the
 * context's life. Every accessor follows the same steps: return the cached set if there is one,
 * otherwise build it from a string entity-set name, store it and return it. All sets come from the
 * same context, so entities read, added or deleted through any of them share one
 * ObjectStateManager and are written together by a single SaveChanges. The accessors need no
 * particular call order, and none of them depends on another.
 */
namespace Callemex.Entities.Data
{
    using Callemex.Data;
    using Callemex.Data.Objects;
    using System.Data.Objects;
    using Callemex.Entities.Files;

    internal partial class KingdomContext : ObjectContext, ICallemexSelfTrackingContext, IKingdomContext, Callemex.Data.Objects.IObjectContext, IFileContext, ICurrentAuthor
    {
        /// <summary>
        /// Callers get IObjectSet&lt;LogNameAlias&gt;, which offers LINQ querying plus Add, Attach,
        /// DeleteObject and Detach. ObjectSet members such as Include, MergeOption, CreateObject or
        /// ApplyCurrentValues need a cast back to ObjectSet&lt;LogNameAlias&gt;. The cast succeeds
        /// because CreateObjectSet returns that concrete type.
        /// </summary>
        public System.Data.Objects.IObjectSet<LogNameAlias> LogNameAliasSet
        {
            get
            {
                // On the first get, _logNameAliasSet is null, so the right side of ?? runs, the
                // assignment stores the new set and the assignment's value is returned. On the
                // second get the field is non-null and ?? short-circuits, so both calls return the
                // same instance. The parentheses are required: assignment binds more loosely than
                // ??, so the line would not compile without them.
                return _logNameAliasSet  ?? (_logNameAliasSet = CreateObjectSet<LogNameAlias>("LogNameAliasSet"));
            }
        }
        /// <summary>
        /// No database work happens here. The returned set is only a query root, and a round trip
        /// occurs only when a query over it is enumerated or when SaveChanges flushes Add or
        /// DeleteObject calls made through it.
        /// </summary>
        public System.Data.Objects.IObjectSet<Borehole> BoreholeSet
        {
            get
            {
                // The string must match an entity set name in the context's default container
                // exactly, including case. If it does not, or if Borehole is not the element type
                // of that set, CreateObjectSet throws InvalidOperationException on this first
                // access, not when the context is constructed.
                return _boreholeSet  ?? (_boreholeSet = CreateObjectSet<Borehole>("BoreholeSet"));
            }
        }
        public System.Data.Objects.IObjectSet<SharedName> SharedNameSet
        {
            get
            {
                // The name is unqualified, so it is resolved against DefaultContainerName. If
                // CreateObjectSet throws, nothing is assigned and the field stays null, so every
                // later get retries the same lookup and throws again.
                return _sharedNameSet  ?? (_sharedNameSet = CreateObjectSet<SharedName>("SharedNameSet"));
            }
        }
        /// <summary>
        /// Because the set is cached, a setting changed on it through a cast carries over to every
        /// later caller of NamespaceSet on this context, not just the code that changed it. For
        /// example, setting MergeOption to NoTracking would affect all later queries here.
        /// </summary>
        public System.Data.Objects.IObjectSet<Namespace> NamespaceSet
        {
            get
            {
                return _namespaceSet  ?? (_namespaceSet = CreateObjectSet<Namespace>("NamespaceSet"));
            }
        }
        /// <summary>
        /// Only the string passed to CreateObjectSet ties ProductionVolumeCumulative to its entity
        /// set. The property name plays no part, so renaming the property alone changes nothing,
        /// while renaming the set in the model requires this string to change with it.
        /// </summary>
        public System.Data.Objects.IObjectSet<ProductionVolumeCumulative> ProductionVolumeCumulativeSet
        {
            get
            {
                return _productionVolumeCumulativeSet  ?? (_productionVolumeCumulativeSet = CreateObjectSet<ProductionVolumeCumulative>("ProductionVolumeCumulativeSet"));
            }
        }
        /// <summary>
        /// Each context instance keeps its own _wellSet. Sets from two contexts are therefore
        /// distinct objects, and the entities each one tracks are saved only by that context's own
        /// SaveChanges.
        /// </summary>
        public System.Data.Objects.IObjectSet<Well> WellSet
        {
            get
            {
                return _wellSet  ?? (_wellSet = CreateObjectSet<Well>("WellSet"));
            }
        }
        /// <summary>
        /// ForecastSet and ForecastSegmentSet cache independently, so reading one never creates the
        /// other. A context that reads only WellSet and BoreholeSet fills just those two fields and
        /// leaves every other set field null.
        /// </summary>
        public System.Data.Objects.IObjectSet<Forecast> ForecastSet
        {
            get
            {
                return _forecastSet  ?? (_forecastSet = CreateObjectSet<Forecast>("ForecastSet"));
            }
        }
        public System.Data.Objects.IObjectSet<ForecastSegment> ForecastSegmentSet
        {
            get
            {
                return _forecastSegmentSet  ?? (_forecastSegmentSet = CreateObjectSet<ForecastSegment>("ForecastSegmentSet"));
            }
        }
        /// <summary>
        /// Volume, VolumePolygon, VolumeLayerResult, VolumeLayerProperty and VolumeLayer each pass
        /// their own set name. If a type were paired with another type's string, for example
        /// VolumePolygon with "VolumeLayerSet", CreateObjectSet would reject the mismatch on first
        /// access.
        /// </summary>
        public System.Data.Objects.IObjectSet<Volume> VolumeSet
        {
            get
            {
                return _volumeSet  ?? (_volumeSet = CreateObjectSet<Volume>("VolumeSet"));
            }
        }
        public System.Data.Objects.IObjectSet<VolumePolygon> VolumePolygonSet
        {
            get
            {
                return _volumePolygonSet  ?? (_volumePolygonSet = CreateObjectSet<VolumePolygon>("VolumePolygonSet"));
            }
        }
        public System.Data.Objects.IObjectSet<VolumeLayerResult> VolumeLayerResultSet
        {
            get
            {
                return _volumeLayerResultSet  ?? (_volumeLayerResultSet = CreateObjectSet<VolumeLayerResult>("VolumeLayerResultSet"));
            }
        }
        public System.Data.Objects.IObjectSet<VolumeLayerProperty> VolumeLayerPropertySet
        {
            get
            {
                return _volumeLayerPropertySet  ?? (_volumeLayerPropertySet = CreateObjectSet<VolumeLayerProperty>("VolumeLayerPropertySet"));
            }
        }
        public System.Data.Objects.IObjectSet<VolumeLayer> VolumeLayerSet
        {
            get
            {
                return _volumeLayerSet  ?? (_volumeLayerSet = CreateObjectSet<VolumeLayer>("VolumeLayerSet"));
            }
        }
        /// <summary>
        /// Entities added through EcoCaseSet and through EcoScenarioSet go into the same state
        /// manager. One SaveChanges on this context writes both, inside the single transaction that
        /// SaveChanges opens.
        /// </summary>
        public System.Data.Objects.IObjectSet<EcoCase> EcoCaseSet
        {
            get
            {
                return _ecoCaseSet  ?? (_ecoCaseSet = CreateObjectSet<EcoCase>("EcoCaseSet"));
            }
        }
        public System.Data.Objects.IObjectSet<EcoScenario> EcoScenarioSet
        {
            get
            {
                return _ecoScenarioSet  ?? (_ecoScenarioSet = CreateObjectSet<EcoScenario>("EcoScenarioSet"));
            }
        }
        public System.Data.Objects.IObjectSet<EcoProductPrice> EcoProductPriceSet
        {
            get
            {
                return _ecoProductPriceSet  ?? (_ecoProductPriceSet = CreateObjectSet<EcoProductPrice>("EcoProductPriceSet"));
            }
        }
        /// <summary>
        /// DeleteObject through this set only marks the ObjectLink as Deleted in the shared state
        /// manager, and the row is removed when SaveChanges runs. Calling DeleteObject on an object
        /// this context does not track throws InvalidOperationException.
        /// </summary>
        public System.Data.Objects.IObjectSet<ObjectLink> ObjectLinkSet
        {
            get
            {
                return _objectLinkSet  ?? (_objectLinkSet = CreateObjectSet<ObjectLink>("ObjectLinkSet"));
            }
        }
        /// <summary>
        /// A query over ProductionEntitySet is LINQ to Entities. A method that cannot be translated
        /// to SQL throws NotSupportedException when the query is enumerated, not when the query is
        /// written.
        /// </summary>
        public System.Data.Objects.IObjectSet<ProductionEntity> ProductionEntitySet
        {
            get
            {
                return _productionEntitySet  ?? (_productionEntitySet = CreateObjectSet<ProductionEntity>("ProductionEntitySet"));
            }
        }
        public System.Data.Objects.IObjectSet<ProducingField> ProducingFieldSet
        {
            get
            {
                return _producingFieldSet  ?? (_producingFieldSet = CreateObjectSet<ProducingField>("ProducingFieldSet"));
            }
        }
        public System.Data.Objects.IObjectSet<Symbol> SymbolSet
        {
            get
            {
                return _symbolSet  ?? (_symbolSet = CreateObjectSet<Symbol>("SymbolSet"));
            }
        }
        /// <summary>
        /// The set applies no filter of its own. Enumerating it unfiltered reads every row of the
        /// set, so any restriction on rows must be written by the caller as LINQ over the returned
        /// set.
        /// </summary>
        public System.Data.Objects.IObjectSet<AuditUser> AuditUserSet
        {
            get
            {
                return _auditUserSet  ?? (_auditUserSet = CreateObjectSet<AuditUser>("AuditUserSet"));
            }
        }
        public System.Data.Objects.IObjectSet<EcoAmountConstraint> EcoAmountConstraintSet
        {
            get
            {
                return _ecoAmountConstraintSet  ?? (_ecoAmountConstraintSet = CreateObjectSet<EcoAmountConstraint>("EcoAmountConstraintSet"));
            }
        }
        public System.Data.Objects.IObjectSet<EcoCapex> EcoCapexSet
        {
            get
            {
                return _ecoCapexSet  ?? (_ecoCapexSet = CreateObjectSet<EcoCapex>("EcoCapexSet"));
            }
        }
        /// <summary>
        /// Attach adds an existing EcoCapexAmortize as Unchanged, so SaveChanges writes nothing for
        /// it until a property changes. Add marks it Added, so SaveChanges inserts it.
        /// </summary>
        public System.Data.Objects.IObjectSet<EcoCapexAmortize> EcoCapexAmortizeSet
        {
            get
            {
                return _ecoCapexAmortizeSet  ?? (_ecoCapexAmortizeSet = CreateObjectSet<EcoCapexAmortize>("EcoCapexAmortizeSet"));
            }
        }
        public System.Data.Objects.IObjectSet<EcoCapexDepreciate> EcoCapexDepreciateSet
        {
            get
            {
                return _ecoCapexDepreciateSet  ?? (_ecoCapexDepreciateSet = CreateObjectSet<EcoCapexDepreciate>("EcoCapexDepreciateSet"));
            }
        }
        /// <summary>
        /// Attaching an object whose key is already tracked by a different instance in this context
        /// throws InvalidOperationException. Two objects with the same key can never be tracked
        /// side by side.
        /// </summary>
        public System.Data.Objects.IObjectSet<EcoInterestConstraint> EcoInterestConstraintSet
        {
            get
            {
                return _ecoInterestConstraintSet  ?? (_ecoInterestConstraintSet = CreateObjectSet<EcoInterestConstraint>("EcoInterestConstraintSet"));
            }
        }
        public System.Data.Objects.IObjectSet<EcoOpex> EcoOpexSet
        {
            get
            {
                return _ecoOpexSet  ?? (_ecoOpexSet = CreateObjectSet<EcoOpex>("EcoOpexSet"));
            }
        }
        public System.Data.Objects.IObjectSet<EcoProductInterest> EcoProductInterestSet
        {
            get
            {
                return _ecoProductInterestSet  ?? (_ecoProductInterestSet = CreateObjectSet<EcoProductInterest>("EcoProductInterestSet"));
            }
        }
        public System.Data.Objects.IObjectSet<EcoProductProduction> EcoProductProductionSet
        {
            get
            {
                return _ecoProductProductionSet  ?? (_ecoProductProductionSet = CreateObjectSet<EcoProductProduction>("EcoProductProductionSet"));
            }
        }
        /// <summary>
        /// Where and Select on this set only compose the query, while First, Count or ToList run it
        /// at once. The returned set can be shaped freely before any database call is made.
        /// </summary>
        public System.Data.Objects.IObjectSet<EcoScenarioResult> EcoScenarioResultSet
        {
            get
            {
                return _ecoScenarioResultSet  ?? (_ecoScenarioResultSet = CreateObjectSet<EcoScenarioResult>("EcoScenarioResultSet"));
            }
        }
        public System.Data.Objects.IObjectSet<EcoTax> EcoTaxSet
        {
            get
            {
                return _ecoTaxSet  ?? (_ecoTaxSet = CreateObjectSet<EcoTax>("EcoTaxSet"));
            }
        }
        public System.Data.Objects.IObjectSet<EcoTaxConstraint> EcoTaxConstraintSet
        {
            get
            {
                return _ecoTaxConstraintSet  ?? (_ecoTaxConstraintSet = CreateObjectSet<EcoTaxConstraint>("EcoTaxConstraintSet"));
            }
        }
        /// <summary>
        /// Detach removes a WellVis from the shared state manager, so later changes to that object
        /// are not saved unless it is attached again. Detaching an object the context does not
        /// track throws InvalidOperationException.
        /// </summary>
        public System.Data.Objects.IObjectSet<WellVis> WellVisSet
        {
            get
            {
                return _wellVisSet  ?? (_wellVisSet = CreateObjectSet<WellVis>("WellVisSet"));
            }
        }
        public System.Data.Objects.IObjectSet<Survey> SurveySet
        {
            get
            {
                return _surveySet  ?? (_surveySet = CreateObjectSet<Survey>("SurveySet"));
            }
        }
        /// <summary>
        /// SurveyData2D, SurveyData3D, SurveyDetails and SurveyDetails2 are four types with four
        /// set names and four cache fields. The digits are part of the names passed to
        /// CreateObjectSet and must match the model exactly.
        /// </summary>
        public System.Data.Objects.IObjectSet<SurveyData2D> SurveyData2DSet
        {
            get
            {
                return _surveyData2DSet  ?? (_surveyData2DSet = CreateObjectSet<SurveyData2D>("SurveyData2DSet"));
            }
        }
        public System.Data.Objects.IObjectSet<SurveyData3D> SurveyData3DSet
        {
            get
            {
                return _surveyData3DSet  ?? (_surveyData3DSet = CreateObjectSet<SurveyData3D>("SurveyData3DSet"));
            }
        }
        public System.Data.Objects.IObjectSet<SurveyDetails> SurveyDetailsSet
        {
            get
            {
                return _surveyDetailsSet  ?? (_surveyDetailsSet = CreateObjectSet<SurveyDetails>("SurveyDetailsSet"));
            }
        }
        public System.Data.Objects.IObjectSet<SurveyDetails2> SurveyDetails2Set
        {
            get
            {
                return _surveyDetails2Set  ?? (_surveyDetails2Set = CreateObjectSet<SurveyDetails2>("SurveyDetails2Set"));
            }
        }
        public System.Data.Objects.IObjectSet<SeismicType> SeismicTypeSet
        {
            get
            {
                return _seismicTypeSet  ?? (_seismicTypeSet = CreateObjectSet<SeismicType>("SeismicTypeSet"));
            }
        }
        public System.Data.Objects.IObjectSet<Culture> CultureSet
        {
            get
            {
                return _cultureSet  ?? (_cultureSet = CreateObjectSet<Culture>("CultureSet"));
            }
        }
        /// <summary>
        /// Each numbered SeismicData accessor has its own field. The first read of SeismicData3Set
        /// builds only that set and leaves _seismicData1Set, _seismicData2Set and _seismicData4Set
        /// null until they are read.
        /// </summary>
        public System.Data.Objects.IObjectSet<SeismicData1> SeismicData1Set
        {
            get
            {
                return _seismicData1Set  ?? (_seismicData1Set = CreateObjectSet<SeismicData1>("SeismicData1Set"));
            }
        }
        public System.Data.Objects.IObjectSet<SeismicData2> SeismicData2Set
        {
            get
            {
                return _seismicData2Set  ?? (_seismicData2Set = CreateObjectSet<SeismicData2>("SeismicData2Set"));
            }
        }
        public System.Data.Objects.IObjectSet<SeismicData3> SeismicData3Set
        {
            get
            {
                return _seismicData3Set  ?? (_seismicData3Set = CreateObjectSet<SeismicData3>("SeismicData3Set"));
            }
        }
        public System.Data.Objects.IObjectSet<SeismicData4> SeismicData4Set
        {
            get
            {
                return _seismicData4Set  ?? (_seismicData4Set = CreateObjectSet<SeismicData4>("SeismicData4Set"));
            }
        }
        /// <summary>
        /// Add on this set also adds any related objects reachable through navigation properties
        /// that the context does not yet track. Adding one AuthoredName can therefore queue several
        /// inserts.
        /// </summary>
        public System.Data.Objects.IObjectSet<AuthoredName> AuthoredNameSet
        {
            get
            {
                return _authoredNameSet  ?? (_authoredNameSet = CreateObjectSet<AuthoredName>("AuthoredNameSet"));
            }
        }
        public System.Data.Objects.IObjectSet<DisplayInfo> DisplayInfoSet
        {
            get
            {
                return _displayInfoSet  ?? (_displayInfoSet = CreateObjectSet<DisplayInfo>("DisplayInfoSet"));
            }
        }
        public System.Data.Objects.IObjectSet<FormationTopName> FormationTopNameSet
        {
            get
            {
                return _formationTopNameSet  ?? (_formationTopNameSet = CreateObjectSet<FormationTopName>("FormationTopNameSet"));
            }
        }
        /// <summary>
        /// A query over SurfacePickSet goes to the database, so it does not return SurfacePick
        /// objects that have been added but not yet saved. Those exist only in the state manager
        /// until SaveChanges runs.
        /// </summary>
        public System.Data.Objects.IObjectSet<SurfacePick> SurfacePickSet
        {
            get
            {
                return _surfacePickSet  ?? (_surfacePickSet = CreateObjectSet<SurfacePick>("SurfacePickSet"));
            }
        }
        public System.Data.Objects.IObjectSet<DeviationSurvey> DeviationSurveySet
        {
            get
            {
                return _deviationSurveySet  ?? (_deviationSurveySet = CreateObjectSet<DeviationSurvey>("DeviationSurveySet"));
            }
        }
        /// <summary>
        /// Under the default AppendOnly merge option, two queries that return the same
        /// ActiveDeviation row yield the same object instance, because the state manager resolves
        /// the row by key.
        /// </summary>
        public System.Data.Objects.IObjectSet<ActiveDeviation> ActiveDeviationSet
        {
            get
            {
                return _activeDeviationSet  ?? (_activeDeviationSet = CreateObjectSet<ActiveDeviation>("ActiveDeviationSet"));
            }
        }
        public System.Data.Objects.IObjectSet<TimeDepthData> TimeDepthDataSet
        {
            get
            {
                return _timeDepthDataSet  ?? (_timeDepthDataSet = CreateObjectSet<TimeDepthData>("TimeDepthDataSet"));
            }
        }
        /// <summary>
        /// Enumerating LogDataSet with no filter loads every LogData row into the shared state
        /// manager. Rows that are already tracked keep their in-memory values rather than being
        /// refreshed from the database.
        /// </summary>
        public System.Data.Objects.IObjectSet<LogData> LogDataSet
        {
            get
            {
                return _logDataSet  ?? (_logDataSet = CreateObjectSet<LogData>("LogDataSet"));
            }
        }
        public System.Data.Objects.IObjectSet<ForecastTemplate> ForecastTemplateSet
        {
            get
            {
                return _forecastTemplateSet  ?? (_forecastTemplateSet = CreateObjectSet<ForecastTemplate>("ForecastTemplateSet"));
            }
        }
        public System.Data.Objects.IObjectSet<Geophone> GeophoneSet
        {
            get
            {
                return _geophoneSet  ?? (_geophoneSet = CreateObjectSet<Geophone>("GeophoneSet"));
            }
        }
        /// <summary>
        /// The type argument fixes what Add accepts at compile time: TForecastSet.Add takes only a
        /// TForecast, and ForecastSet.Add only a Forecast. The two have separate cache fields.
        /// </summary>
        public System.Data.Objects.IObjectSet<TForecast> TForecastSet
        {
            get
            {
                return _tForecastSet  ?? (_tForecastSet = CreateObjectSet<TForecast>("TForecastSet"));
            }
        }
        public System.Data.Objects.IObjectSet<TForecastTemplate> TForecastTemplateSet
        {
            get
            {
                return _tForecastTemplateSet  ?? (_tForecastTemplateSet = CreateObjectSet<TForecastTemplate>("TForecastTemplateSet"));
            }
        }
        public System.Data.Objects.IObjectSet<TVolume> TVolumeSet
        {
            get
            {
                return _tVolumeSet  ?? (_tVolumeSet = CreateObjectSet<TVolume>("TVolumeSet"));
            }
        }
        public System.Data.Objects.IObjectSet<TEcoCase> TEcoCaseSet
        {
            get
            {
                return _tEcoCaseSet  ?? (_tEcoCaseSet = CreateObjectSet<TEcoCase>("TEcoCaseSet"));
            }
        }
        /// <summary>
        /// Objects added through this set get a temporary EntityKey. SaveChanges replaces it with
        /// the permanent key once the insert succeeds.
        /// </summary>
        public System.Data.Objects.IObjectSet<BaseManagerObject> BaseManagerObjectSet
        {
            get
            {
                return _baseManagerObjectSet  ?? (_baseManagerObjectSet = CreateObjectSet<BaseManagerObject>("BaseManagerObjectSet"));
            }
        }
        /// <summary>
        /// The cached GridSet is tied to this context, and using it after the context is disposed
        /// throws ObjectDisposedException. It must not be kept beyond the context's lifetime.
        /// </summary>
        public System.Data.Objects.IObjectSet<Grid> GridSet
        {
            get
            {
                return _gridSet  ?? (_gridSet = CreateObjectSet<Grid>("GridSet"));
            }
        }
        public System.Data.Objects.IObjectSet<SeismicData2D> SeismicData2DSet
        {
            get
            {
                return _seismicData2DSet  ?? (_seismicData2DSet = CreateObjectSet<SeismicData2D>("SeismicData2DSet"));
            }
        }
        public System.Data.Objects.IObjectSet<SeismicLine2D> SeismicLine2DSet
        {
            get
            {
                return _seismicLine2DSet  ?? (_seismicLine2DSet = CreateObjectSet<SeismicLine2D>("SeismicLine2DSet"));
            }
        }
        public System.Data.Objects.IObjectSet<Fault> FaultSet
        {
            get
            {
                return _faultSet  ?? (_faultSet = CreateObjectSet<Fault>("FaultSet"));
            }
        }
        public System.Data.Objects.IObjectSet<FaultPolygon> FaultPolygonSet
        {
            get
            {
                return _faultPolygonSet  ?? (_faultPolygonSet = CreateObjectSet<FaultPolygon>("FaultPolygonSet"));
            }
        }
        /// <summary>
        /// Count and Any over VendorKeySet are translated to SQL, so checking whether rows exist
        /// does not bring them into the state manager.
        /// </summary>
        public System.Data.Objects.IObjectSet<VendorKey> VendorKeySet
        {
            get
            {
                return _vendorKeySet  ?? (_vendorKeySet = CreateObjectSet<VendorKey>("VendorKeySet"));
            }
        }
        public System.Data.Objects.IObjectSet<CompletionHeader> CompletionHeaderSet
        {
            get
            {
                return _completionHeaderSet  ?? (_completionHeaderSet = CreateObjectSet<CompletionHeader>("CompletionHeaderSet"));
            }
        }
        public System.Data.Objects.IObjectSet<TCompletionHeader> TCompletionHeaderSet
        {
            get
            {
                return _tCompletionHeaderSet  ?? (_tCompletionHeaderSet = CreateObjectSet<TCompletionHeader>("TCompletionHeaderSet"));
            }
        }
        public System.Data.Objects.IObjectSet<SeismicSurvey3D> SeismicSurvey3DSet
        {
            get
            {
                return _seismicSurvey3DSet  ?? (_seismicSurvey3DSet = CreateObjectSet<SeismicSurvey3D>("SeismicSurvey3DSet"));
            }
        }
        /// <summary>
        /// AbsObj, AbsObjAttrib, AbsObjAVString and AbsObjHeader each reach CreateObjectSet with
        /// their own name. A rename of any of them in the model breaks only that one accessor, on
        /// its first get.
        /// </summary>
        public System.Data.Objects.IObjectSet<AbsObj> AbsObjSet
        {
            get
            {
                return _absObjSet  ?? (_absObjSet = CreateObjectSet<AbsObj>("AbsObjSet"));
            }
        }
        public System.Data.Objects.IObjectSet<AbsObjAttrib> AbsObjAttribSet
        {
            get
            {
                return _absObjAttribSet  ?? (_absObjAttribSet = CreateObjectSet<AbsObjAttrib>("AbsObjAttribSet"));
            }
        }
        public System.Data.Objects.IObjectSet<AbsObjAVString> AbsObjAVStringSet
        {
            get
            {
                return _absObjAVStringSet  ?? (_absObjAVStringSet = CreateObjectSet<AbsObjAVString>("AbsObjAVStringSet"));
            }
        }
        public System.Data.Objects.IObjectSet<AbsObjHeader> AbsObjHeaderSet
        {
            get
            {
                return _absObjHeaderSet  ?? (_absObjHeaderSet = CreateObjectSet<AbsObjHeader>("AbsObjHeaderSet"));
            }
        }
        public System.Data.Objects.IObjectSet<Surface> SurfaceSet
        {
            get
            {
                return _surfaceSet  ?? (_surfaceSet = CreateObjectSet<Surface>("SurfaceSet"));
            }
        }
        /// <summary>
        /// ZoneSet and the Zone attribute sets below are independent query roots. Joining across
        /// them in one LINQ query still produces a single SQL statement, because all of them belong
        /// to this one context.
        /// </summary>
        public System.Data.Objects.IObjectSet<Zone> ZoneSet
        {
            get
            {
                return _zoneSet  ?? (_zoneSet = CreateObjectSet<Zone>("ZoneSet"));
            }
        }
        /// <summary>
        /// To load related data eagerly from this set, cast it to
        /// ObjectSet&lt;ZoneAttributeDefinition&gt; and call Include with a navigation path.
        /// IObjectSet itself has no Include.
        /// </summary>
        public System.Data.Objects.IObjectSet<ZoneAttributeDefinition> ZoneAttributeDefinitionSet
        {
            get
            {
                return _zoneAttributeDefinitionSet  ?? (_zoneAttributeDefinitionSet = CreateObjectSet<ZoneAttributeDefinition>("ZoneAttributeDefinitionSet"));
            }
        }
        public System.Data.Objects.IObjectSet<ZoneInterval> ZoneIntervalSet
        {
            get
            {
                return _zoneIntervalSet  ?? (_zoneIntervalSet = CreateObjectSet<ZoneInterval>("ZoneIntervalSet"));
            }
        }
        public System.Data.Objects.IObjectSet<ZoneAttributeFloat> ZoneAttributeFloatSet
        {
            get
            {
                return _zoneAttributeFloatSet  ?? (_zoneAttributeFloatSet = CreateObjectSet<ZoneAttributeFloat>("ZoneAttributeFloatSet"));
            }
        }
        public System.Data.Objects.IObjectSet<TZone> TZoneSet
        {
            get
            {
                return _tZoneSet  ?? (_tZoneSet = CreateObjectSet<TZone>("TZoneSet"));
            }
        }
        /// <summary>
        /// As with every accessor here, the string literal is the only link between
        /// TZoneIntervalAV2 and its entity set, so it must match the model's name character for
        /// character.
        /// </summary>
        public System.Data.Objects.IObjectSet<TZoneIntervalAV2> TZoneIntervalAV2Set
        {
            get
            {
                return _tZoneIntervalAV2Set  ?? (_tZoneIntervalAV2Set = CreateObjectSet<TZoneIntervalAV2>("TZoneIntervalAV2Set"));
            }
        }
        public System.Data.Objects.IObjectSet<ZoneAttributeDate> ZoneAttributeDateSet
        {
            get
            {
                return _zoneAttributeDateSet  ?? (_zoneAttributeDateSet = CreateObjectSet<ZoneAttributeDate>("ZoneAttributeDateSet"));
            }
        }
        public System.Data.Objects.IObjectSet<ZoneAttributeText> ZoneAttributeTextSet
        {
            get
            {
                return _zoneAttributeTextSet  ?? (_zoneAttributeTextSet = CreateObjectSet<ZoneAttributeText>("ZoneAttributeTextSet"));
            }
        }
        public System.Data.Objects.IObjectSet<BoreholeNoteText> BoreholeNoteTextSet
        {
            get
            {
                return _boreholeNoteTextSet  ?? (_boreholeNoteTextSet = CreateObjectSet<BoreholeNoteText>("BoreholeNoteTextSet"));
            }
        }
        public System.Data.Objects.IObjectSet<BoreholeNoteAttribute> BoreholeNoteAttributeSet
        {
            get
            {
                return _boreholeNoteAttributeSet  ?? (_boreholeNoteAttributeSet = CreateObjectSet<BoreholeNoteAttribute>("BoreholeNoteAttributeSet"));
            }
        }
        /// <summary>
        /// A CoordinateSystem changed in memory is saved by SaveChanges on this context whether or
        /// not CoordinateSystemSet is read again. Tracking lives in the state manager, not in the
        /// set object.
        /// </summary>
        public System.Data.Objects.IObjectSet<CoordinateSystem> CoordinateSystemSet
        {
            get
            {
                return _coordinateSystemSet  ?? (_coordinateSystemSet = CreateObjectSet<CoordinateSystem>("CoordinateSystemSet"));
            }
        }
        public System.Data.Objects.IObjectSet<WellFootage> WellFootageSet
        {
            get
            {
                return _wellFootageSet  ?? (_wellFootageSet = CreateObjectSet<WellFootage>("WellFootageSet"));
            }
        }
        /// <summary>
        /// ApplyCurrentValues, which copies scalar values from a detached object onto the tracked
        /// object with the same key, exists only on ObjectSet&lt;TWellFootage&gt;. It needs a cast
        /// from this interface.
        /// </summary>
        public System.Data.Objects.IObjectSet<TWellFootage> TWellFootageSet
        {
            get
            {
                return _tWellFootageSet  ?? (_tWellFootageSet = CreateObjectSet<TWellFootage>("TWellFootageSet"));
            }
        }
        public System.Data.Objects.IObjectSet<BoreholeFootage> BoreholeFootageSet
        {
            get
            {
                return _boreholeFootageSet  ?? (_boreholeFootageSet = CreateObjectSet<BoreholeFootage>("BoreholeFootageSet"));
            }
        }
        public System.Data.Objects.IObjectSet<BoreholeLandingFootage> BoreholeLandingFootageSet
        {
            get
            {
                return _boreholeLandingFootageSet  ?? (_boreholeLandingFootageSet = CreateObjectSet<BoreholeLandingFootage>("BoreholeLandingFootageSet"));
            }
        }
        /// <summary>
        /// Querying WellLocationSet with AsEnumerable or ToList before filtering moves the
        /// filtering into memory. Only operators applied before that point are sent to the
        /// database.
        /// </summary>
        public System.Data.Objects.IObjectSet<WellLocation> WellLocationSet
        {
            get
            {
                return _wellLocationSet  ?? (_wellLocationSet = CreateObjectSet<WellLocation>("WellLocationSet"));
            }
        }
        public System.Data.Objects.IObjectSet<TTestHeader> TTestHeaderSet
        {
            get
            {
                return _tTestHeaderSet  ?? (_tTestHeaderSet = CreateObjectSet<TTestHeader>("TTestHeaderSet"));
            }
        }
        public System.Data.Objects.IObjectSet<TTestOfInitialPotentialOrProduction> TTestOfInitialPotentialOrProductionSet
        {
            get
            {
                return _tTestOfInitialPotentialOrProductionSet  ?? (_tTestOfInitialPotentialOrProductionSet = CreateObjectSet<TTestOfInitialPotentialOrProduction>("TTestOfInitialPotentialOrProductionSet"));
            }
        }
        public System.Data.Objects.IObjectSet<TTestPerforation> TTestPerforationSet
        {
            get
            {
                return _tTestPerforationSet  ?? (_tTestPerforationSet = CreateObjectSet<TTestPerforation>("TTestPerforationSet"));
            }
        }
        public System.Data.Objects.IObjectSet<TTestTreatment> TTestTreatmentSet
        {
            get
            {
                return _tTestTreatmentSet  ?? (_tTestTreatmentSet = CreateObjectSet<TTestTreatment>("TTestTreatmentSet"));
            }
        }
        /// <summary>
        /// TWellTexasSet, WellTexasSet and BoreholeTexasSet are three separate sets. Reading one
        /// has no effect on the others' fields, which stay null until their own getters run.
        /// </summary>
        public System.Data.Objects.IObjectSet<TWellTexas> TWellTexasSet
        {
            get
            {
                return _tWellTexasSet  ?? (_tWellTexasSet = CreateObjectSet<TWellTexas>("TWellTexasSet"));
            }
        }
        public System.Data.Objects.IObjectSet<WellTexas> WellTexasSet
        {
            get
            {
                return _wellTexasSet  ?? (_wellTexasSet = CreateObjectSet<WellTexas>("WellTexasSet"));
            }
        }
        public System.Data.Objects.IObjectSet<BoreholeTexas> BoreholeTexasSet
        {
            get
            {
                return _boreholeTexasSet  ?? (_boreholeTexasSet = CreateObjectSet<BoreholeTexas>("BoreholeTexasSet"));
            }
        }
        public System.Data.Objects.IObjectSet<TTestFormation> TTestFormationSet
        {
            get
            {
                return _tTestFormationSet  ?? (_tTestFormationSet = CreateObjectSet<TTestFormation>("TTestFormationSet"));
            }
        }
        public System.Data.Objects.IObjectSet<TestFormation> TestFormationSet
        {
            get
            {
                return _testFormationSet  ?? (_testFormationSet = CreateObjectSet<TestFormation>("TestFormationSet"));
            }
        }
        /// <summary>
        /// TestAof and TestAof4Point are distinct types with distinct set names. A query over
        /// TestAofSet returns TestAof4Point objects only if the model maps TestAof4Point as derived
        /// from TestAof within the same set.
        /// </summary>
        public System.Data.Objects.IObjectSet<TestAof> TestAofSet
        {
            get
            {
                return _testAofSet  ?? (_testAofSet = CreateObjectSet<TestAof>("TestAofSet"));
            }
        }
        public System.Data.Objects.IObjectSet<TestAof4Point> TestAof4PointSet
        {
            get
            {
                return _testAof4PointSet  ?? (_testAof4PointSet = CreateObjectSet<TestAof4Point>("TestAof4PointSet"));
            }
        }
        public System.Data.Objects.IObjectSet<TestPipeRecovery> TestPipeRecoverySet
        {
            get
            {
                return _testPipeRecoverySet  ?? (_testPipeRecoverySet = CreateObjectSet<TestPipeRecovery>("TestPipeRecoverySet"));
            }
        }
        public System.Data.Objects.IObjectSet<TestMaterialsToSurface> TestMaterialsToSurfaceSet
        {
            get
            {
                return _testMaterialsToSurfaceSet  ?? (_testMaterialsToSurfaceSet = CreateObjectSet<TestMaterialsToSurface>("TestMaterialsToSurfaceSet"));
            }
        }
        /// <summary>
        /// The Township, Range and Offshore accessors that follow pair each name with its own
        /// field. Copying one accessor to add a new set needs all three spots changed: the type
        /// argument, the field and the string.
        /// </summary>
        public System.Data.Objects.IObjectSet<TWellTownshipRange> TWellTownshipRangeSet
        {
            get
            {
                return _tWellTownshipRangeSet  ?? (_tWellTownshipRangeSet = CreateObjectSet<TWellTownshipRange>("TWellTownshipRangeSet"));
            }
        }
        public System.Data.Objects.IObjectSet<WellTownshipRange> WellTownshipRangeSet
        {
            get
            {
                return _wellTownshipRangeSet  ?? (_wellTownshipRangeSet = CreateObjectSet<WellTownshipRange>("WellTownshipRangeSet"));
            }
        }
        public System.Data.Objects.IObjectSet<BoreholeTownshipRange> BoreholeTownshipRangeSet
        {
            get
            {
                return _boreholeTownshipRangeSet  ?? (_boreholeTownshipRangeSet = CreateObjectSet<BoreholeTownshipRange>("BoreholeTownshipRangeSet"));
            }
        }
        public System.Data.Objects.IObjectSet<TWellOffshore> TWellOffshoreSet
        {
            get
            {
                return _tWellOffshoreSet  ?? (_tWellOffshoreSet = CreateObjectSet<TWellOffshore>("TWellOffshoreSet"));
            }
        }
        public System.Data.Objects.IObjectSet<WellOffshore> WellOffshoreSet
        {
            get
            {
                return _wellOffshoreSet  ?? (_wellOffshoreSet = CreateObjectSet<WellOffshore>("WellOffshoreSet"));
            }
        }
        public System.Data.Objects.IObjectSet<BoreholeOffshore> BoreholeOffshoreSet
        {
            get
            {
                return _boreholeOffshoreSet  ?? (_boreholeOffshoreSet = CreateObjectSet<BoreholeOffshore>("BoreholeOffshoreSet"));
            }
        }
        /// <summary>
        /// Exceptions from CreateObjectSet propagate straight out of this getter. Code that first
        /// touches CoreRecoveryOperationSet deep in a call chain sees a model-name error there, not
        /// at context creation.
        /// </summary>
        public System.Data.Objects.IObjectSet<CoreRecoveryOperation> CoreRecoveryOperationSet
        {
            get
            {
                return _coreRecoveryOperationSet  ?? (_coreRecoveryOperationSet = CreateObjectSet<CoreRecoveryOperation>("CoreRecoveryOperationSet"));
            }
        }
        public System.Data.Objects.IObjectSet<CoreDescription> CoreDescriptionSet
        {
            get
            {
                return _coreDescriptionSet  ?? (_coreDescriptionSet = CreateObjectSet<CoreDescription>("CoreDescriptionSet"));
            }
        }
        /// <summary>
        /// Concurrent first reads of this getter on one context can each run CreateObjectSet before
        /// either stores its result, and the later assignment replaces the earlier one. Later gets
        /// see only the stored instance.
        /// </summary>
        public System.Data.Objects.IObjectSet<TTestMonthlyProduction> TTestMonthlyProductionSet
        {
            get
            {
                return _tTestMonthlyProductionSet  ?? (_tTestMonthlyProductionSet = CreateObjectSet<TTestMonthlyProduction>("TTestMonthlyProductionSet"));
            }
        }
        public System.Data.Objects.IObjectSet<TTestSurfacePressure> TTestSurfacePressureSet
        {
            get
            {
                return _tTestSurfacePressureSet  ?? (_tTestSurfacePressureSet = CreateObjectSet<TTestSurfacePressure>("TTestSurfacePressureSet"));
            }
        }
        public System.Data.Objects.IObjectSet<CompletionSqueeze> CompletionSqueezeSet
        {
            get
            {
                return _completionSqueezeSet  ?? (_completionSqueezeSet = CreateObjectSet<CompletionSqueeze>("CompletionSqueezeSet"));
            }
        }
        /// <summary>
        /// ProductionDispositionHistorySet, like the other sets, returns whatever rows the database
        /// holds when its query runs. It keeps no snapshot, so two enumerations can differ if the
        /// data changed between them.
        /// </summary>
        public System.Data.Objects.IObjectSet<ProductionDispositionHistory> ProductionDispositionHistorySet
        {
            get
            {
                return _productionDispositionHistorySet  ?? (_productionDispositionHistorySet = CreateObjectSet<ProductionDispositionHistory>("ProductionDispositionHistorySet"));
            }
        }
        public System.Data.Objects.IObjectSet<TCompletionTubing> TCompletionTubingSet
        {
            get
            {
                return _tCompletionTubingSet  ?? (_tCompletionTubingSet = CreateObjectSet<TCompletionTubing>("TCompletionTubingSet"));
            }
        }
        public System.Data.Objects.IObjectSet<CompletionTubing> CompletionTubingSet
        {
            get
            {
                return _completionTubingSet  ?? (_completionTubingSet = CreateObjectSet<CompletionTubing>("CompletionTubingSet"));
            }
        }
        public System.Data.Objects.IObjectSet<TCompletionPerf> TCompletionPerfSet
        {
            get
            {
                return _tCompletionPerfSet  ?? (_tCompletionPerfSet = CreateObjectSet<TCompletionPerf>("TCompletionPerfSet"));
            }
        }
        public System.Data.Objects.IObjectSet<CompletionPerf> CompletionPerfSet
        {
            get
            {
                return _completionPerfSet  ?? (_completionPerfSet = CreateObjectSet<CompletionPerf>("CompletionPerfSet"));
            }
        }
        /// <summary>
        /// Entities deleted through DrillCasingSet and entities added through DrillLinerSet are
        /// written by one SaveChanges. If any command fails, that SaveChanges rolls back all of
        /// them together.
        /// </summary>
        public System.Data.Objects.IObjectSet<DrillCasing> DrillCasingSet
        {
            get
            {
                return _drillCasingSet  ?? (_drillCasingSet = CreateObjectSet<DrillCasing>("DrillCasingSet"));
            }
        }
        public System.Data.Objects.IObjectSet<DrillLiner> DrillLinerSet
        {
            get
            {
                return _drillLinerSet  ?? (_drillLinerSet = CreateObjectSet<DrillLiner>("DrillLinerSet"));
            }
        }
        public System.Data.Objects.IObjectSet<DrillMudReport> DrillMudReportSet
        {
            get
            {
                return _drillMudReportSet  ?? (_drillMudReportSet = CreateObjectSet<DrillMudReport>("DrillMudReportSet"));
            }
        }
        public System.Data.Objects.IObjectSet<BottomLocationEvent> BottomLocationEventSet
        {
            get
            {
                return _bottomLocationEventSet  ?? (_bottomLocationEventSet = CreateObjectSet<BottomLocationEvent>("BottomLocationEventSet"));
            }
        }
        /// <summary>
        /// This is the last accessor of the group, built the same way as all the others: a null
        /// check on _tProductionVolumeHistorySet, one CreateObjectSet call on the first read and
        /// the same cached instance returned afterwards.
        /// </summary>
        public System.Data.Objects.IObjectSet<TProductionVolumeHistory> TProductionVolumeHistorySet
        {
            get
            {
                return _tProductionVolumeHistorySet  ?? (_tProductionVolumeHistorySet = CreateObjectSet<TProductionVolumeHistory>("TProductionVolumeHistorySet"));
            }
        }
    }
}
