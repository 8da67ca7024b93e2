using System.Collections.Generic;
using System.Data;
using System.Data.EntityClient;
using System.Security.Principal;

using Callemex;

using System.Data.Objects;

using Callemex.Entities;
using Callemex.ServiceModel;
using Callemex.ServiceModel.CommandActions;
using Callemex.Data.Objects;
using Callemex.Data;
using Callemex.Entities.Files;
using GARRALIN.Kingdom.POCO;

namespace Callemex.Entities.Data
{
    partial class KingdomContextMemory : MemoryObjectContext, IKingdomContext, ICallemexSelfTrackingContext, IFileContext, ICurrentAuthor
    {
        /// <summary>
        /// Lookup tables keyed by name; they start empty, so an unknown name finds no entry until
        /// the load steps below fill them.
        /// </summary>
        private Dictionary<string, SharedName> _sharedName = new Dictionary<string, SharedName>();
        private Dictionary<string, AuthoredName> _authoredName = new Dictionary<string, AuthoredName>();
        private Dictionary<string, DisplayInfo> _sharedDisplayTypeName = new Dictionary<string, DisplayInfo>();

        /// <summary>
        /// Entity type names as plain strings; a type left out of this list is not matched by
        /// anything that looks names up here, and the lookup is case-sensitive and exact.
        /// </summary>
        private List<string> _notificationEntityTypes = new List<string> {"AbsObj","AbsObjAttrib","AbsObjAVString","AbsObjHeader","ActiveDeviation","AuditUser","AuthoredName","BaseManagerObject","Borehole","CompletionSqueeze","CompletionTreatment","CoordinateSystem","CoreAnalysis","CoreDescription","CoreFormation","CoreRecoveryOperation","CoreSampleAnalysis","CoreSampleDescription","Country","County","Culture","DatumShift","DatumShiftDetail","DeviationSurvey","DisplayAttribute","DisplayInfo","DrillCasing","DrillLiner","DrillLog","DrillLostCirculation","DrillMudReport","DrillObjective","DrillShow","EcoAmountConstraint","EcoCapex","EcoCapexAmortize","EcoCapexDepreciate","EcoInterestConstraint","EcoOpex","EcoProductInterest","EcoProductPrice","EcoProductProduction","EcoScenario","EcoScenarioResult","EcoTax","EcoTaxConstraint","FaultPolyline","FaultPolylineSubSetSetting","Folder","ForecastSegment","FormationTopAlias","Geobody","GeobodyAttribute","IntervalAttribute","IntervalName","IntervalNumericValue","IntervalRecord","IntervalTextValue","LineSetting","LogData","Namespace","ObjectLink","PreferedLogTemplate","ProducingField","ProducingReservoir","ProductionDispositionHistory","ProductionEntity","ProductionFlowHistory","ProductionVolumeCumulative","RasterLogAliasParam","RasterLogDepthCalibration","RasterLogFile","RasterLogSection","RuleElement","RuleFeature","RuleGroup","RuleLineSetting","RulePatternSetting","RuleSymbolSetting","RuleTextSetting","SeismicData1","SeismicData2","SeismicData3","SeismicData4","SeismicType","SharedName","Source","State","Surface","SurfacePick","Survey","SurveyData2D","SurveyData3D","SurveyDetails","SurveyDetails2","Symbol","SymbolSetting","TBottomLocation","TComment","TCompletionHeader","TCompletionPacker","TCompletionPerf","TCompletionTubing","TControlPointSet","TEcoCase","TestMaterialsToSurface","TestPipeRecovery","TForecast","TForecastTemplate","TimeDepthData","TIntervalDateTimeValue","TLogNameAlias","TLogTemplate","TPointSetAttributes","TProductionVolumeHistory","TRasterLogTrack","TSynthetic","TTestAof","TTestAof4pt","TTestBottomHolePressure","TTestFormation","TTestHeader","TTestMonthlyProduction","TTestOfInitialPotentialOrProduction","TTestPerforation","TTestSurfacePressure","TTestTreatment","TTubingEquipment","TVolume","TWellFootage","TWellNEandOhio","TWellOffshore","TWellPlanPoint","TWellSubset","TWellTexas","TWellTownshipRange","TZone","TZoneAttributeDefinition","TZoneIntervalAV2","Unit","VendorKey","VolumeLayer","VolumeLayerProperty","VolumeLayerResult","VolumePolygon","Well","WellLocation","WellPlan","WellVis","ZoneInterval"};

        /// <summary>
        ///    Constructor.
        /// </summary>
        /// <param name="common">
        ///    A common context.
        /// </param>
        /// <param name="entityConnectionString">
        ///    A string representing a connection to a database.
        /// </param>
        public KingdomContextMemory(ICommonContext common, string entityConnectionString) :
            base(entityConnectionString, "KingdomContext")
        {
            // The common context must be set before Load runs, because the load steps may read
            // shared data through it.
            _common = common;
            // Load runs before Initialize here, so anything Initialize hooks up does not see the
            // seed data being loaded.
            Load();
            Initialize();
        }

        /// <summary>
        ///    Default constructor. This constructor uses the default connection string for the EntityContainer named 'KingdomContext'.
        /// </summary>
        public KingdomContextMemory()
            : base("name=KingdomContext", "KingdomContext")
        {
            // With no common context supplied, a fresh in-memory one is created, so this instance
            // shares nothing with other contexts.
            _common = new CommonContextMemory();
            Load();
            Initialize();
        }

        private void Initialize()
        {
        }
        /// <summary>
        ///    This method separates a single IKingdomContext into several IKingdomContext views by applying a filter to every table 
        ///    in the IKingdomContext.  To see the list of tables in the kingdomContext interface itself.
        /// </summary>
        /// <param name="kingdomContextWrapped">
        ///    The kingdom context wrapped.
        /// </param>
        public void SeparateViews(KingdomContextWrapped kingdomContextWrapped)
        {
        }

        /// <summary>
        /// The order of the four steps is fixed by data dependencies: namespaces, then shared
        /// names, then base manager objects, then symbols. Moving a step earlier leaves its
        /// references unresolved.
        /// </summary>
        private void Load()
        {
            //...the namespace and shared data must be loaded first because other entity data depends on the shared data...
            LoadNameSpaceData();

            //...the shared name entity data must be second because other entity data may depend on it...
            LoadNameData();

            //...the BaseManagerObject data must be loaded after the shared name entities...
            LoadBaseManagerObjectData();
        
            //...the SymbolSetting data must be be last because it is dependant on the BasemanagerObject and Symbol tables...
            LoadSymbolData();
        }      

        #region IObjectContext

        ObjectStateManager IObjectContext.ObjectStateManager
        {
            get { return base.ObjectStateManager; }
        }

        ObjectContextOptions IObjectContext.ContextOptions
        {
            get { return base.ContextOptions; }
        }

        EntityKey IObjectContext.CreateEntityKey(string entitySetName, object entity)
        {
            return base.CreateEntityKey(entitySetName, entity);
        }

        System.Data.Metadata.Edm.MetadataWorkspace IObjectContext.MetadataWorkspace
        {
            get { return base.MetadataWorkspace; }
        }

        string IObjectContext.DefaultContainerName
        {
            get { return base.DefaultContainerName; }
        }

        /// <summary>
        /// Explicit interface members forward to the base context so callers holding IObjectContext
        /// get the same state manager, metadata and save behaviour as callers holding the class.
        /// </summary>
        int IObjectContext.SaveChanges()
        {
            return base.SaveChanges();
        }


        #endregion

    }

    class KingdomFileContext
    {
        public KingdomFileContext()
        {

            
        }
     
    }
}
