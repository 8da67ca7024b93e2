/*
 * Builds an Entity Framework object context for Kingdom data. The constructor passes the entity
 * connection string and the default container name "KingdomContext" to ObjectContext, keeps the
 * common context, and then runs Initialize. Initialize turns off proxy creation, hooks the
 * materialization event and creates an SdkContext from Common. Each ICallemexEntity that a query
 * then loads passes through HandleObjectMaterialized. That handler resets the entity to an
 * unchanged state with no pending CRUD option, keeps its change-tracking flag, and records its
 * reference key values. Each instance also holds a fixed list of entity type names and its own
 * name-keyed dictionaries, which start empty.
 */
namespace Callemex.Entities.Data
{
    using System.Linq;
    using System.ServiceModel.Security;
    using System.Collections.Generic;
    using System.Data.Objects;
    using System.Security.Principal;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq.Expressions;

    using Callemex.Data.Objects;
    using Callemex.Entities;
    using Callemex.Entities.Files;
    using Callemex;

    internal partial class KingdomContext : ObjectContext, ICallemexSelfTrackingContext, IKingdomContext
    {
        /// <summary>
        /// Fixed list of entity type names. It is created again for each context instance, so
        /// nothing in it is shared between contexts.
        /// </summary>
        private List<string> _notificationEntityTypes = new List<string>() {
            "AbsObj", "AbsObjAttrib", "AbsObjAVString", "AbsObjHeader", "ActiveDeviation", "AuditUser", "AuthoredName", "BaseManagerObject", "Borehole", "CompletionSqueeze", "CompletionTreatment", "CoordinateSystem", "CoreAnalysis", "CoreDescription", "CoreFormation", "CoreRecoveryOperation", "CoreSampleAnalysis", "CoreSampleDescription", "Country", "County", "Culture", "DatumShift", "DatumShiftDetail", "DeviationSurvey", "DisplayAttribute", "DisplayInfo", "DrillCasing", "DrillLiner", "DrillLog", "DrillLostCirculation", "DrillMudReport", "DrillObjective", "DrillShow", "EcoAmountConstraint", "EcoCapex", "EcoCapexAmortize", "EcoCapexDepreciate", "EcoInterestConstraint", "EcoOpex", "EcoProductInterest", "EcoProductPrice", "EcoProductProduction", "EcoScenario", "EcoScenarioResult", "EcoTax", "EcoTaxConstraint", "FaultPolyline", "FaultPolylineSubSetSetting", "Folder", "ForecastSegment", "FormationTopAlias", "Geobody", "GeobodyAttribute", "IntervalAttribute", "IntervalName", "IntervalNumericValue", "IntervalRecord", "IntervalTextValue", "LineSetting", "LogData", "Namespace", "ObjectLink", "PreferedLogTemplate", "ProducingField", "ProducingReservoir", "ProductionDispositionHistory", "ProductionEntity", "ProductionFlowHistory", "ProductionVolumeCumulative", "RasterLogAliasParam", "RasterLogDepthCalibration", "RasterLogFile", "RasterLogSection", "RuleElement", "RuleFeature", "RuleGroup", "RuleLineSetting", "RulePatternSetting", "RuleSymbolSetting", "RuleTextSetting", "SeismicData1", "SeismicData2", "SeismicData3", "SeismicData4", "SeismicType", "SharedName", "Source", "State", "Surface", "SurfacePick", "Survey", "SurveyData2D", "SurveyData3D", "SurveyDetails", "SurveyDetails2", "Symbol", "SymbolSetting", "TBottomLocation", "TComment", "TCompletionHeader", "TCompletionPacker", "TCompletionPerf", "TCompletionTubing", "TControlPointSet", "TEcoCase", "TestMaterialsToSurface", "TestPipeRecovery", "TForecast", "TForecastTemplate", "TimeDepthData", "TIntervalDateTimeValue", "TLogNameAlias", "TLogTemplate", "TPointSetAttributes", "TProductionVolumeHistory", "TRasterLogTrack", "TSynthetic", "TTestAof", "TTestAof4pt", "TTestBottomHolePressure", "TTestFormation", "TTestHeader", "TTestMonthlyProduction", "TTestOfInitialPotentialOrProduction", "TTestPerforation", "TTestSurfacePressure", "TTestTreatment", "TTubingEquipment", "TVolume", "TWellFootage", "TWellNEandOhio", "TWellOffshore", "TWellPlanPoint", "TWellSubset", "TWellTexas", "TWellTownshipRange", "TZone", "TZoneAttributeDefinition", "TZoneIntervalAV2", "Unit", "VendorKey", "VolumeLayer", "VolumeLayerProperty", "VolumeLayerResult", "VolumePolygon", "Well", "WellLocation", "WellPlan", "WellVis", "ZoneInterval"};

        #region Dictionaries
        //          LEGACY ENTITIES
        private Dictionary<string, SharedName> _sharedName = new Dictionary<string, SharedName>();
        /// <summary>
        /// Like the other dictionaries in this region, this one is keyed by a name string and
        /// starts empty in each new context. A Dictionary rejects a second Add with the same key,
        /// so duplicate names can't coexist here.
        /// </summary>
        private Dictionary<string, AuthoredName> _authoredName = new Dictionary<string, AuthoredName>();
        private Dictionary<string, SeismicType> _seismicTypeName = new Dictionary<string, SeismicType>();
        private Dictionary<string, DisplayInfo> _sharedDisplayTypeName = new Dictionary<string, DisplayInfo>();

        //          NEW ENTITIES
        private Dictionary<string, TableName> _tableName = new Dictionary<string, TableName>();
        #endregion


        /// <summary>
        /// Initializes a new DataContext object.
        /// </summary>
        public KingdomContext(ICommonContext common, string entityConnectionString) : base(entityConnectionString, "KingdomContext")
        {
            // The common context is stored before Initialize runs, so it is already set when
            // Initialize builds the SdkContext from Common.
            _common = common;
            Initialize();
        }

        private void Initialize()
        {
            // With proxy creation off, queries materialize plain instances of the entity classes
            // rather than generated proxy subclasses. Those entities therefore get no proxy-based
            // lazy loading or proxy change tracking.
            this.ContextOptions.ProxyCreationEnabled = false;
            // Subscribing here means every object that this context materializes from a query goes
            // through HandleObjectMaterialized before the caller receives it.
            this.ObjectMaterialized += HandleObjectMaterialized;

            SdkContext = new SdkContext(Common);
        }

        /// <summary>
        /// Runs for each object a query materializes. Objects that are not ICallemexEntity are left
        /// untouched.
        /// </summary>
        private void HandleObjectMaterialized(object sender, ObjectMaterializedEventArgs e)
        {
            // The as cast yields null for any other type, and the null check then skips those
            // objects.
            ICallemexEntity entity = e.Entity as ICallemexEntity;
            if (entity != null)
            {
                // All entities should be unchanged when they are materialized from a query. This is especially important since Attach checks object state.
                var changeTrackingEnabled = entity.ChangeTracker.ChangeTrackingEnabled;
                // The flag is captured before the reset and written back in finally. Whatever
                // MarkAsUnchanged does to change tracking, the entity leaves with the setting it
                // had when it was materialized, even if one of these calls throws.
                try
                {
                    // Clearing the CRUD option means a freshly loaded entity carries no pending
                    // create, update or delete.
                    entity.EntityCRUDOption = CRUDOption.None;
                    entity.MarkAsUnchanged();
                }
                finally
                {
                    entity.ChangeTracker.ChangeTrackingEnabled = changeTrackingEnabled;
                }

                // Update the lookup reference for the materialized entity. This will facilitate a faster save.
                this.StoreReferenceKeyValues(entity);
            }
        }

        /// <summary>
        /// This should be set by consuming applications (like GeoToolbox) begining a Transaction.
        /// </summary>
        public KingdomContextSeparator Separator { get; set; }
    }
}
