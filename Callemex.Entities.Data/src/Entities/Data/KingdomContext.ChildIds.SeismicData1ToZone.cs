#pragma warning disable 1591

namespace Callemex.Entities.Data
{
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using Callemex.Data;
    using Callemex.Data.Objects;
    using Callemex.Entities.Files;

    internal partial class KingdomContext : ObjectContext, ICallemexSelfTrackingContext, IKingdomContext, IObjectContext, IFileContext, ICurrentAuthor
    {
        /// <summary>
        /// Filters SeismicData4Set on SeismicData1Id. An id that matches no row gives an empty list
        /// rather than null, because ToList always builds a list.
        /// </summary>
        public System.Collections.Generic.List<int> GetChildSeismicData4IdsForSeismicData1(int SeismicData1Id)
        {
            // The first ToList runs the query and buffers the matching ids, so Distinct and the
            // second ToList work in memory. For matches with ids 5, 7 and 5, the result holds 5
            // and 7. The query has no ordering, so callers should not rely on the order of the
            // returned ids.
            return (from p in SeismicData4Set
                where p.SeismicData1Id == SeismicData1Id
                select p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// The parent key column here is SurveyId, not SeismicLine2DId, so the 2D line id is
        /// compared with the survey column of each 2D data row.
        /// </summary>
        public System.Collections.Generic.List<int> GetChildSeismicData2DIdsForSeismicLine2D(int SeismicLine2DId)
        {
            return (from p in SeismicData2DSet
                where p.SurveyId == SeismicLine2DId
                select p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// This also matches on SurveyId, but in SeismicData3DSet and against a 3D survey id. The
        /// 2D and 3D lookups read separate sets and never mix their results.
        /// </summary>
        public System.Collections.Generic.List<int> GetChildSeismicData3DIdsForSeismicSurvey3D(int SeismicSurvey3DId)
        {
            return (from p in SeismicData3DSet
                where p.SurveyId == SeismicSurvey3DId
                select p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// Collects the shared names held by one namespace, matched on NamespaceId.
        /// </summary>
        public System.Collections.Generic.List<int> GetChildSharedNameIdsForNamespace(int NamespaceId)
        {
            return (from p in SharedNameSet
                where p.NamespaceId == NamespaceId
                select p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// TestAof rows hang off a surface pressure record, and their TestAof4Point rows are listed
        /// by the next method. Walking down this chain therefore takes one call per level.
        /// </summary>
        public System.Collections.Generic.List<int> GetChildTestAofIdsForTestSurfacePressure(int TestSurfacePressureId)
        {
            return (from p in TestAofSet
                where p.TestSurfacePressureId == TestSurfacePressureId
                select p.Id).ToList().Distinct().ToList();
        }

        public System.Collections.Generic.List<int> GetChildTestAof4PointIdsForTestAof(int TestAofId)
        {
            return (from p in TestAof4PointSet
                where p.TestAofId == TestAofId
                select p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// This lookup and the two after it all take a formation test header id and differ only in
        /// the set they read. Listing every direct child of one header therefore takes three
        /// queries.
        /// </summary>
        public System.Collections.Generic.List<int> GetChildTestBottomHolePressureIdsForFormationTestHeader(int FormationTestHeaderId)
        {
            return (from p in TestBottomHolePressureSet
                where p.FormationTestHeaderId == FormationTestHeaderId
                select p.Id).ToList().Distinct().ToList();
        }

        public System.Collections.Generic.List<int> GetChildTestFormationIdsForFormationTestHeader(int FormationTestHeaderId)
        {
            return (from p in TestFormationSet
                where p.FormationTestHeaderId == FormationTestHeaderId
                select p.Id).ToList().Distinct().ToList();
        }

        public System.Collections.Generic.List<int> GetChildTestSurfacePressureIdsForFormationTestHeader(int FormationTestHeaderId)
        {
            return (from p in TestSurfacePressureSet
                where p.FormationTestHeaderId == FormationTestHeaderId
                select p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// Production test headers likewise have three child sets: initial potential, monthly
        /// production and production. Each set is read by its own method with the same
        /// ProductionTestHeaderId column.
        /// </summary>
        public System.Collections.Generic.List<int> GetChildTestInitialPotentialIdsForProductionTestHeader(int ProductionTestHeaderId)
        {
            return (from p in TestInitialPotentialSet
                where p.ProductionTestHeaderId == ProductionTestHeaderId
                select p.Id).ToList().Distinct().ToList();
        }

        public System.Collections.Generic.List<int> GetChildTestMonthlyProductionIdsForProductionTestHeader(int ProductionTestHeaderId)
        {
            return (from p in TestMonthlyProductionSet
                where p.ProductionTestHeaderId == ProductionTestHeaderId
                select p.Id).ToList().Distinct().ToList();
        }

        public System.Collections.Generic.List<int> GetChildTestProductionIdsForProductionTestHeader(int ProductionTestHeaderId)
        {
            return (from p in TestProductionSet
                where p.ProductionTestHeaderId == ProductionTestHeaderId
                select p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// Perforation and treatment rows of an initial potential test are listed separately, so a
        /// caller that wants both issues two queries.
        /// </summary>
        public System.Collections.Generic.List<int> GetChildTestInitialPotentialPerforationIdsForTestInitialPotential(int TestInitialPotentialId)
        {
            return (from p in TestInitialPotentialPerforationSet
                where p.TestInitialPotentialId == TestInitialPotentialId
                select p.Id).ToList().Distinct().ToList();
        }

        public System.Collections.Generic.List<int> GetChildTestInitialPotentialTreatmentIdsForTestInitialPotential(int TestInitialPotentialId)
        {
            return (from p in TestInitialPotentialTreatmentSet
                where p.TestInitialPotentialId == TestInitialPotentialId
                select p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// Materials-to-surface and pipe recovery rows both belong to a formation test and are
        /// matched on TestFormationId.
        /// </summary>
        public System.Collections.Generic.List<int> GetChildTestMaterialsToSurfaceIdsForTestFormation(int TestFormationId)
        {
            return (from p in TestMaterialsToSurfaceSet
                where p.TestFormationId == TestFormationId
                select p.Id).ToList().Distinct().ToList();
        }

        public System.Collections.Generic.List<int> GetChildTestPipeRecoveryIdsForTestFormation(int TestFormationId)
        {
            return (from p in TestPipeRecoverySet
                where p.TestFormationId == TestFormationId
                select p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// The perforation and treatment children of a production test mirror the initial potential
        /// pair above, keyed on TestProductionId.
        /// </summary>
        public System.Collections.Generic.List<int> GetChildTestProductionPerforationIdsForTestProduction(int TestProductionId)
        {
            return (from p in TestProductionPerforationSet
                where p.TestProductionId == TestProductionId
                select p.Id).ToList().Distinct().ToList();
        }

        public System.Collections.Generic.List<int> GetChildTestProductionTreatmentIdsForTestProduction(int TestProductionId)
        {
            return (from p in TestProductionTreatmentSet
                where p.TestProductionId == TestProductionId
                select p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// Volumes have two child sets, layers and polygons, and both are keyed on VolumeId.
        /// </summary>
        public System.Collections.Generic.List<int> GetChildVolumeLayerIdsForVolume(int VolumeId)
        {
            return (from p in VolumeLayerSet
                where p.VolumeId == VolumeId
                select p.Id).ToList().Distinct().ToList();
        }

        public System.Collections.Generic.List<int> GetChildVolumePolygonIdsForVolume(int VolumeId)
        {
            return (from p in VolumePolygonSet
                where p.VolumeId == VolumeId
                select p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// The layer key column is LayerId rather than VolumeLayerId, so the volume layer id is
        /// matched against LayerId. The result lookup below does the same.
        /// </summary>
        public System.Collections.Generic.List<int> GetChildVolumeLayerPropertyIdsForVolumeLayer(int VolumeLayerId)
        {
            return (from p in VolumeLayerPropertySet
                where p.LayerId == VolumeLayerId
                select p.Id).ToList().Distinct().ToList();
        }

        public System.Collections.Generic.List<int> GetChildVolumeLayerResultIdsForVolumeLayer(int VolumeLayerId)
        {
            return (from p in VolumeLayerResultSet
                where p.LayerId == VolumeLayerId
                select p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// Lists the point rows of one well plan, matched on WellPlanId.
        /// </summary>
        public System.Collections.Generic.List<int> GetChildWellPlanPointIdsForWellPlan(int WellPlanId)
        {
            return (from p in WellPlanPointSet
                where p.WellPlanId == WellPlanId
                select p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// The date, float and text attribute sets are each keyed both by zone interval and by
        /// attribute definition. This method and the next two use ZoneIntervalId, and the three
        /// after them read the same sets by ZoneAttributeDefinitionId.
        /// </summary>
        public System.Collections.Generic.List<int> GetChildZoneAttributeDateIdsForZoneInterval(int ZoneIntervalId)
        {
            return (from p in ZoneAttributeDateSet
                where p.ZoneIntervalId == ZoneIntervalId
                select p.Id).ToList().Distinct().ToList();
        }

        public System.Collections.Generic.List<int> GetChildZoneAttributeFloatIdsForZoneInterval(int ZoneIntervalId)
        {
            return (from p in ZoneAttributeFloatSet
                where p.ZoneIntervalId == ZoneIntervalId
                select p.Id).ToList().Distinct().ToList();
        }

        public System.Collections.Generic.List<int> GetChildZoneAttributeTextIdsForZoneInterval(int ZoneIntervalId)
        {
            return (from p in ZoneAttributeTextSet
                where p.ZoneIntervalId == ZoneIntervalId
                select p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// This reads the same set as the interval lookup but filters by definition. One attribute
        /// row can therefore appear both in the result for its interval and in the result for its
        /// definition.
        /// </summary>
        public System.Collections.Generic.List<int> GetChildZoneAttributeDateIdsForZoneAttributeDefinition(int ZoneAttributeDefinitionId)
        {
            return (from p in ZoneAttributeDateSet
                where p.ZoneAttributeDefinitionId == ZoneAttributeDefinitionId
                select p.Id).ToList().Distinct().ToList();
        }

        public System.Collections.Generic.List<int> GetChildZoneAttributeFloatIdsForZoneAttributeDefinition(int ZoneAttributeDefinitionId)
        {
            return (from p in ZoneAttributeFloatSet
                where p.ZoneAttributeDefinitionId == ZoneAttributeDefinitionId
                select p.Id).ToList().Distinct().ToList();
        }

        public System.Collections.Generic.List<int> GetChildZoneAttributeTextIdsForZoneAttributeDefinition(int ZoneAttributeDefinitionId)
        {
            return (from p in ZoneAttributeTextSet
                where p.ZoneAttributeDefinitionId == ZoneAttributeDefinitionId
                select p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// A zone is the parent of both attribute definitions and intervals. Together with the
        /// lookups above, this lets a caller go from a zone id to its definitions or intervals, and
        /// then to the attribute rows beneath each.
        /// </summary>
        public System.Collections.Generic.List<int> GetChildZoneAttributeDefinitionIdsForZone(int ZoneId)
        {
            return (from p in ZoneAttributeDefinitionSet
                where p.ZoneId == ZoneId
                select p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// Returns the interval ids of one zone. Those ids feed the three ZoneIntervalId attribute
        /// lookups above.
        /// </summary>
        public System.Collections.Generic.List<int> GetChildZoneIntervalIdsForZone(int ZoneId)
        {
            return (from p in ZoneIntervalSet
                where p.ZoneId == ZoneId
                select p.Id).ToList().Distinct().ToList();
        }
    }
}
