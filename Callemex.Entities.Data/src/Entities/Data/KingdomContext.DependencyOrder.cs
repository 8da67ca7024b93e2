/*
 * Adds two things to the partial KingdomContext, which is an ObjectContext: a static table that
 * gives each entity name a whole-number rank, and the explicit members of
 * Callemex.Data.Objects.IObjectContext. The table is built once, when the class is first used, and
 * every context instance shares it. Each interface member passes straight through to the matching
 * ObjectContext member on the same instance. Code that holds only the interface therefore reads
 * and saves the same object state, metadata and options as code that holds the concrete context.
 */
namespace Callemex.Entities.Data
{
    using Callemex.Data;
    using Callemex.Data.Objects;
    using System;
    using System.Data.Objects;
    using System.Data.EntityClient;
    
    #pragma warning disable 1591

    internal partial class KingdomContext : ObjectContext, ICallemexSelfTrackingContext, IKingdomContext, Callemex.Data.Objects.IObjectContext, System.IDisposable, ICurrentAuthor, Callemex.Entities.Files.IFileContext
    {
        /// <summary>
        /// Maps entity names to ranks that run from 0 ("Namespace") to 274 ("PerforationType"),
        /// with one number per line. For example, a lookup of "Well" gives 16 and "Borehole" gives
        /// 20, so Well ranks lower than Borehole. The default string comparer makes keys
        /// case-sensitive, so "TTestAof4pt" (4) and "TestAof4Point" (127) are separate keys. The
        /// indexer throws KeyNotFoundException for a name that is not listed, while TryGetValue
        /// returns false. A repeated key would make this initializer throw when the type is first
        /// touched, and the class would then be unusable. Any code in the assembly can reach this
        /// field, and all contexts share it.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<string, int> OrderedEntityNameDictionaryOnDependency = new System.Collections.Generic.Dictionary<string, int>()
        {
            {"Namespace", 0},
			{"SharedName", 1},
			{"TBottomLocation", 2},
			{"TTestAof", 3},
			{"TTestAof4pt", 4},
			{"TLogNameAlias", 5},
			{"LogAlias", 6},
			{"LogNameAlias", 7},
			{"Symbol", 8},
			{"WellOperator", 9},
			{"BasinName", 10},
			{"GeopoliticalName", 11},
			{"ProducingField", 12},
			{"Country", 13},
			{"State", 14},
			{"County", 15},
			{"Well", 16},
			{"FormationName", 17},
			{"LeaseName", 18},
			{"Status", 19},
			{"Borehole", 20},
			{"Source", 21},
			{"ProducingReservoir", 22},
			{"ProductionVolumeCumulative", 23},
			{"Forecast", 24},
			{"ForecastSegment", 25},
			{"Volume", 26},
			{"VolumePolygon", 27},
			{"VolumeLayer", 28},
			{"VolumeLayerResult", 29},
			{"VolumeLayerProperty", 30},
			{"EcoCase", 31},
			{"EcoScenario", 32},
			{"EcoProductPrice", 33},
			{"ObjectLink", 34},
			{"ProductionEntity", 35},
			{"AuditUser", 36},
			{"EcoAmountConstraint", 37},
			{"EcoCapex", 38},
			{"EcoCapexAmortize", 39},
			{"EcoCapexDepreciate", 40},
			{"EcoInterestConstraint", 41},
			{"EcoOpex", 42},
			{"EcoProductInterest", 43},
			{"EcoProductProduction", 44},
			{"EcoScenarioResult", 45},
			{"EcoTax", 46},
			{"EcoTaxConstraint", 47},
			{"WellVis", 48},
			{"Survey", 49},
			{"SurveyData2D", 50},
			{"SurveyData3D", 51},
			{"SurveyDetails", 52},
			{"SurveyDetails2", 53},
			{"SeismicType", 54},
			{"Culture", 55},
			{"SeismicData1", 56},
			{"SeismicData2", 57},
			{"SeismicData3", 58},
			{"SeismicData4", 59},
			{"AuthoredName", 60},
			{"PickedIntervalName", 61},
			{"FaultPolylineName", 62},
			{"BaseManagerObject", 63},
			{"CompositeLogName", 64},
			{"CompositeLogAttribute", 65},
			{"Geobody", 66},
			{"DisplayInfo", 67},
			{"FormationTopName", 68},
			{"SurfacePick", 69},
			{"DeviationSurvey", 70},
			{"ActiveDeviation", 71},
			{"TimeDepthData", 72},
			{"Unit", 73},
			{"LogType", 74},
			{"LogCurveName", 75},
			{"LogData", 76},
			{"ForecastTemplate", 77},
			{"Geophone", 78},
			{"TForecast", 79},
			{"TForecastTemplate", 80},
			{"TVolume", 81},
			{"TEcoCase", 82},
			{"Grid", 83},
			{"SeismicLine2D", 84},
			{"SeismicData2D", 85},
			{"Fault", 86},
			{"FaultPolygon", 87},
			{"VendorKey", 88},
			{"CompletionHeader", 89},
			{"TCompletionHeader", 90},
			{"SeismicSurvey3D", 91},
			{"AbsObj", 92},
			{"AbsObjAttrib", 93},
			{"AbsObjAVString", 94},
			{"AbsObjHeader", 95},
			{"Surface", 96},
			{"ZoneName", 97},
			{"Zone", 98},
			{"ZoneAttributeDefinition", 99},
			{"ZoneInterval", 100},
			{"ZoneAttributeFloat", 101},
			{"TZone", 102},
			{"TZoneIntervalAV2", 103},
			{"ZoneAttributeDate", 104},
			{"ZoneAttributeText", 105},
			{"BoreholeNoteAttribute", 106},
			{"BoreholeNoteText", 107},
			{"CoordinateSystem", 108},
			{"WellFootage", 109},
			{"TWellFootage", 110},
			{"BoreholeFootage", 111},
			{"BoreholeLandingFootage", 112},
			{"WellLocation", 113},
			{"TTestHeader", 114},
			{"TTestOfInitialPotentialOrProduction", 115},
			{"TTestPerforation", 116},
			{"TTestTreatment", 117},
			{"TWellTexas", 118},
			{"WellTexas", 119},
			{"BoreholeTexas", 120},
			{"TTestFormation", 121},
			{"BoreholeEventTestType", 122},
			{"FormationTestHeader", 123},
			{"TestFormation", 124},
			{"TestSurfacePressure", 125},
			{"TestAof", 126},
			{"TestAof4Point", 127},
			{"TestPipeRecovery", 128},
			{"TestMaterialsToSurface", 129},
			{"TWellTownshipRange", 130},
			{"WellTownshipRange", 131},
			{"BoreholeTownshipRange", 132},
			{"TWellOffshore", 133},
			{"WellOffshore", 134},
			{"BoreholeOffshore", 135},
			{"CompanyName", 136},
			{"CoreType", 137},
			{"CoreFluid", 138},
			{"ShowType", 139},
			{"CoreRecoveryOperation", 140},
			{"LithologyType", 141},
			{"CoreDescription", 142},
			{"TTestMonthlyProduction", 143},
			{"TTestSurfacePressure", 144},
			{"SqueezeType", 145},
			{"CompletionSqueeze", 146},
			{"ActivityType", 147},
			{"CompletionPerf", 148},
			{"ProductionDispositionHistory", 149},
			{"TCompletionTubing", 150},
			{"CompletionTubing", 151},
			{"TCompletionPerf", 152},
			{"CasingConnection", 153},
			{"CasingGrade", 154},
			{"CasingType", 155},
			{"DrillCasing", 156},
			{"LinerType", 157},
			{"LinerGrade", 158},
			{"HangerType", 159},
			{"DrillLiner", 160},
			{"MudType", 161},
			{"DrillMudReport", 162},
			{"BottomLocationEvent", 163},
			{"TProductionVolumeHistory", 164},
			{"TTubingEquipment", 165},
			{"TubingEquipmentName", 166},
			{"TubingEquipment", 167},
			{"TCompletionPacker", 168},
			{"PackerType", 169},
			{"CompletionPacker", 170},
			{"LogTemplate", 171},
			{"TLogTemplate", 172},
			{"PreferedLogTemplate", 173},
			{"TPointSetAttributes", 174},
			{"ControlPointSet3D", 175},
			{"PointSetAttributes", 176},
			{"TControlPointSet", 177},
			{"Horizon", 178},
			{"FormationTopPick", 179},
			{"SeismicData3D", 180},
			{"DatumShift", 181},
			{"DatumShiftDetail", 182},
			{"DrillObjective", 183},
			{"DrillLog", 184},
			{"ShowSourceType", 185},
			{"Quality", 186},
			{"ChloridesChange", 187},
			{"ChromaAnalysis", 188},
			{"DrillShow", 189},
			{"FluidLostType", 190},
			{"DrillLostCirculation", 191},
			{"BoreholeRemark", 192},
			{"TComment", 193},
			{"WellPlan", 194},
			{"WellPlanPoint", 195},
			{"FaultCutName", 196},
			{"FaultCutPick", 197},
			{"TWellPlanPoint", 198},
			{"TestBottomHolePressure", 199},
			{"CutFluidName", 200},
			{"CoreAnalysis", 201},
			{"TreatmentType", 202},
			{"TreatmentFluidType", 203},
			{"TreatmentStatus", 204},
			{"ProppantType", 205},
			{"CompletionTreatment", 206},
			{"TWellNEandOhio", 207},
			{"WellNEandOhio", 208},
			{"BoreholeNEandOhio", 209},
			{"TTestBottomHolePressure", 210},
			{"Folder", 211},
			{"RasterLogFile", 212},
			{"RasterLogSection", 213},
			{"RasterLogDepthCalibration", 214},
			{"RasterLogName", 215},
			{"TRasterLogTrack", 216},
			{"RasterLogTrack", 217},
			{"IntervalName", 218},
			{"IntervalRecord", 219},
			{"IntervalAttribute", 220},
			{"IntervalRuleGroup", 221},
			{"RuleGroup", 222},
			{"RuleFeature", 223},
			{"RuleElement", 224},
			{"DisplayAttribute", 225},
			{"RuleTextSetting", 226},
			{"RulePatternSetting", 227},
			{"RuleSymbolSetting", 228},
			{"RuleLineSetting", 229},
			{"IntervalNumericValue", 230},
			{"TIntervalDateTimeValue", 231},
			{"IntervalTimeValue", 232},
			{"IntervalDateTimeValue", 233},
			{"IntervalTextValue", 234},
			{"TZoneAttributeDefinition", 235},
			{"SharedNameBase", 236},
			{"ProductionFlowHistory", 237},
			{"ProductionVolumeHistory", 238},
			{"ProductionImportedCumulative", 239},
			{"ProductionCumulativeActivityType", 240},
			{"ProductionCumulativeCustomized", 241},
			{"ProductionCumulativeTotal", 242},
			{"PickedInterval", 243},
			{"CoreFormation", 244},
			{"CoreSampleAnalysis", 245},
			{"CoreSampleDescription", 246},
			{"CompositeLogInterval", 247},
			{"ProductionTestHeader", 248},
			{"TestMonthlyProduction", 249},
			{"ProductionType", 250},
			{"TestInitialPotential", 251},
			{"PerforationStatus", 252},
			{"TestInitialPotentialPerforation", 253},
			{"TestProduction", 254},
			{"TestInitialPotentialTreatment", 255},
			{"TestProductionTreatment", 256},
			{"TestProductionPerforation", 257},
			{"Synthetic", 258},
			{"TSynthetic", 259},
			{"Contour", 260},
			{"WellSubset", 261},
			{"FormationTopAlias", 262},
			{"WellSubsetSpatial", 263},
			{"TWellSubset", 264},
			{"RasterLogAlias", 265},
			{"RasterLogNameAlias", 266},
			{"FaultPolylineSubSet", 267},
			{"FaultPolyline", 268},
			{"LineSetting", 269},
			{"SymbolSetting", 270},
			{"RasterLogAliasParam", 271},
			{"FaultPolylineSubSetSetting", 272},
			{"GeobodyAttribute", 273},
			{"PerforationType", 274},
        };

        #region IObjectContext Members

        /// <summary>
        /// Explicit implementation: these members are reachable only through
        /// Callemex.Data.Objects.IObjectContext, letting callers work against the interface instead
        /// of the concrete ObjectContext.
        /// </summary>
        ObjectStateManager Callemex.Data.Objects.IObjectContext.ObjectStateManager
        {
            // Inside an explicit implementation, this.ObjectStateManager binds to the inherited
            // ObjectContext property rather than to this interface member, so the call does not
            // recurse. Casting this to the interface here would call this getter again without
            // end. Entries tracked through the interface are the same ones the concrete context
            // holds.
            get { return this.ObjectStateManager; }
        }

        /// <summary>
        /// Returns the live options object of this context, not a snapshot. A setting changed
        /// through the interface, such as lazy loading, also changes how this context behaves.
        /// </summary>
        ObjectContextOptions Callemex.Data.Objects.IObjectContext.ContextOptions
        {
            get { return this.ContextOptions; }
        }

        /// <summary>
        /// The set name and the entity go unchanged to ObjectContext.CreateEntityKey, so that
        /// method does all argument checking and key building. A wrong set name or a missing key
        /// property fails there, just as it would on a direct call.
        /// </summary>
        System.Data.EntityKey Callemex.Data.Objects.IObjectContext.CreateEntityKey(string entitySetName, object entity)
        {
            return this.CreateEntityKey(entitySetName, entity);
        }

        /// <summary>
        /// Gives interface callers the same metadata workspace the context uses to map entity
        /// types. Type and set lookups made through the interface therefore agree with the
        /// context's own mappings.
        /// </summary>
        System.Data.Metadata.Edm.MetadataWorkspace Callemex.Data.Objects.IObjectContext.MetadataWorkspace
        {
            get { return this.MetadataWorkspace; }
        }

        /// <summary>
        /// Returns the container name the context uses when an entity set name is not qualified.
        /// CreateEntityKey relies on that container for a plain set name.
        /// </summary>
        string Callemex.Data.Objects.IObjectContext.DefaultContainerName
        {
            get { return this.DefaultContainerName; }
        }

        /// <summary>
        /// Runs the context's parameterless SaveChanges and returns its result unchanged. That
        /// result is the number of objects that were added, modified or deleted when the save
        /// began. Any exception from the save goes up to the interface caller as it is.
        /// </summary>
        int Callemex.Data.Objects.IObjectContext.SaveChanges()
        {
            return this.SaveChanges();
        }
        #endregion
    }
    #pragma warning restore 1591
}
