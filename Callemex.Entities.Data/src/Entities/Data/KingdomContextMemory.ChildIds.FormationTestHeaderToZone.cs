/*
 * Exposes one IObjectSet per entity type of a MemoryObjectContext subclass, and answers "which
 * child rows point at this parent" queries over those sets. Every set property fetches its set
 * from the shared objectsetcollection field through its Value. Every Get...Ids method filters one
 * of those sets on a foreign-key column, projects the child Id and returns a deduplicated list.
 * The lookups cover formation and production test headers, test formations, tests and initial
 * potentials, volumes and volume layers, well plans, zones, zone intervals and zone attribute
 * definitions. Nothing here caches results, so each call reads the sets again.
 */
namespace Callemex.Entities.Data
{
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.Data;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using Callemex.Data.Objects;

    /// <summary>
    /// The ObjectContext for the Schema.
    /// </summary>
	internal partial class KingdomContextMemory: MemoryObjectContext
	{
        /// <summary>
        /// Resolves the set on every access rather than storing it in a field, so each read goes
        /// through objectsetcollection.Value at call time; the other set properties follow the same
        /// pattern with their own entity type.
        /// </summary>
        public IObjectSet<VolumePolygon> VolumePolygonSet
        {
            get
            {
                return objectsetcollection.Value.Get<VolumePolygon>();
            }
        }

        public IObjectSet<VolumeLayerResult> VolumeLayerResultSet
        {
            get
            {
                return objectsetcollection.Value.Get<VolumeLayerResult>();
            }
        }

        public IObjectSet<VolumeLayerProperty> VolumeLayerPropertySet
        {
            get
            {
                return objectsetcollection.Value.Get<VolumeLayerProperty>();
            }
        }

        public IObjectSet<VolumeLayer> VolumeLayerSet
        {
            get
            {
                return objectsetcollection.Value.Get<VolumeLayer>();
            }
        }

        public IObjectSet<ZoneAttributeDefinition> ZoneAttributeDefinitionSet
        {
            get
            {
                return objectsetcollection.Value.Get<ZoneAttributeDefinition>();
            }
        }

        public IObjectSet<ZoneInterval> ZoneIntervalSet
        {
            get
            {
                return objectsetcollection.Value.Get<ZoneInterval>();
            }
        }

        public IObjectSet<ZoneAttributeFloat> ZoneAttributeFloatSet
        {
            get
            {
                return objectsetcollection.Value.Get<ZoneAttributeFloat>();
            }
        }

        public IObjectSet<ZoneAttributeDate> ZoneAttributeDateSet
        {
            get
            {
                return objectsetcollection.Value.Get<ZoneAttributeDate>();
            }
        }

        public IObjectSet<ZoneAttributeText> ZoneAttributeTextSet
        {
            get
            {
                return objectsetcollection.Value.Get<ZoneAttributeText>();
            }
        }

        public IObjectSet<TestFormation> TestFormationSet
        {
            get
            {
                return objectsetcollection.Value.Get<TestFormation>();
            }
        }

        public IObjectSet<TestPipeRecovery> TestPipeRecoverySet
        {
            get
            {
                return objectsetcollection.Value.Get<TestPipeRecovery>();
            }
        }

        public IObjectSet<TestMaterialsToSurface> TestMaterialsToSurfaceSet
        {
            get
            {
                return objectsetcollection.Value.Get<TestMaterialsToSurface>();
            }
        }

        public IObjectSet<WellPlanPoint> WellPlanPointSet
        {
            get
            {
                return objectsetcollection.Value.Get<WellPlanPoint>();
            }
        }

        public IObjectSet<TestBottomHolePressure> TestBottomHolePressureSet
        {
            get
            {
                return objectsetcollection.Value.Get<TestBottomHolePressure>();
            }
        }

        public IObjectSet<TestSurfacePressure> TestSurfacePressureSet
        {
            get
            {
                return objectsetcollection.Value.Get<TestSurfacePressure>();
            }
        }

        public IObjectSet<TestMonthlyProduction> TestMonthlyProductionSet
        {
            get
            {
                return objectsetcollection.Value.Get<TestMonthlyProduction>();
            }
        }

        public IObjectSet<TestInitialPotential> TestInitialPotentialSet
        {
            get
            {
                return objectsetcollection.Value.Get<TestInitialPotential>();
            }
        }

        public IObjectSet<TestInitialPotentialPerforation> TestInitialPotentialPerforationSet
        {
            get
            {
                return objectsetcollection.Value.Get<TestInitialPotentialPerforation>();
            }
        }

        public IObjectSet<TestProduction> TestProductionSet
        {
            get
            {
                return objectsetcollection.Value.Get<TestProduction>();
            }
        }

        public IObjectSet<TestInitialPotentialTreatment> TestInitialPotentialTreatmentSet
        {
            get
            {
                return objectsetcollection.Value.Get<TestInitialPotentialTreatment>();
            }
        }

        public IObjectSet<TestProductionTreatment> TestProductionTreatmentSet
        {
            get
            {
                return objectsetcollection.Value.Get<TestProductionTreatment>();
            }
        }

        public IObjectSet<TestProductionPerforation> TestProductionPerforationSet
        {
            get
            {
                return objectsetcollection.Value.Get<TestProductionPerforation>();
            }
        }


        /// <summary>
        /// Filters on FormationTestHeaderId, projects Id and materialises the list before applying
        /// Distinct, so duplicates are dropped in memory by LINQ to Objects, which keeps first-seen
        /// order; for child Ids 4, 7, 4 the result is [4, 7]. When no row matches, the result is an
        /// empty list, not null. The remaining Get...Ids methods repeat this shape with a different
        /// set and key column.
        /// </summary>
        public List<int> GetChildTestBottomHolePressureIdsForFormationTestHeader(int FormationTestHeaderId)
        {
            return TestBottomHolePressureSet.Where(p => p.FormationTestHeaderId == FormationTestHeaderId).Select(p => p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// TestFormation Ids returned here are the parent Ids taken by
        /// GetChildTestMaterialsToSurfaceIdsForTestFormation and
        /// GetChildTestPipeRecoveryIdsForTestFormation, so a caller can walk from a formation test
        /// header down two levels by chaining the calls.
        /// </summary>
        public List<int> GetChildTestFormationIdsForFormationTestHeader(int FormationTestHeaderId)
        {
            return TestFormationSet.Where(p => p.FormationTestHeaderId == FormationTestHeaderId).Select(p => p.Id).ToList().Distinct().ToList();
        }

        public List<int> GetChildTestSurfacePressureIdsForFormationTestHeader(int FormationTestHeaderId)
        {
            return TestSurfacePressureSet.Where(p => p.FormationTestHeaderId == FormationTestHeaderId).Select(p => p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// Production test headers have three child kinds here: initial potentials, monthly
        /// production and production rows. This method and the next two all match on
        /// ProductionTestHeaderId.
        /// </summary>
        public List<int> GetChildTestInitialPotentialIdsForProductionTestHeader(int ProductionTestHeaderId)
        {
            return TestInitialPotentialSet.Where(p => p.ProductionTestHeaderId == ProductionTestHeaderId).Select(p => p.Id).ToList().Distinct().ToList();
        }

        public List<int> GetChildTestMonthlyProductionIdsForProductionTestHeader(int ProductionTestHeaderId)
        {
            return TestMonthlyProductionSet.Where(p => p.ProductionTestHeaderId == ProductionTestHeaderId).Select(p => p.Id).ToList().Distinct().ToList();
        }

        public List<int> GetChildTestProductionIdsForProductionTestHeader(int ProductionTestHeaderId)
        {
            return TestProductionSet.Where(p => p.ProductionTestHeaderId == ProductionTestHeaderId).Select(p => p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// Takes an Id such as one returned by
        /// GetChildTestInitialPotentialIdsForProductionTestHeader and returns perforation children
        /// keyed on TestInitialPotentialId; the treatment lookup below uses the same key.
        /// </summary>
        public List<int> GetChildTestInitialPotentialPerforationIdsForTestInitialPotential(int TestInitialPotentialId)
        {
            return TestInitialPotentialPerforationSet.Where(p => p.TestInitialPotentialId == TestInitialPotentialId).Select(p => p.Id).ToList().Distinct().ToList();
        }

        public List<int> GetChildTestInitialPotentialTreatmentIdsForTestInitialPotential(int TestInitialPotentialId)
        {
            return TestInitialPotentialTreatmentSet.Where(p => p.TestInitialPotentialId == TestInitialPotentialId).Select(p => p.Id).ToList().Distinct().ToList();
        }

        public List<int> GetChildTestMaterialsToSurfaceIdsForTestFormation(int TestFormationId)
        {
            return TestMaterialsToSurfaceSet.Where(p => p.TestFormationId == TestFormationId).Select(p => p.Id).ToList().Distinct().ToList();
        }

        public List<int> GetChildTestPipeRecoveryIdsForTestFormation(int TestFormationId)
        {
            return TestPipeRecoverySet.Where(p => p.TestFormationId == TestFormationId).Select(p => p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// Perforations and treatments here match on TestProductionId and come from their own sets,
        /// separate from the initial-potential perforation and treatment sets above, so a
        /// production test Id finds nothing in those.
        /// </summary>
        public List<int> GetChildTestProductionPerforationIdsForTestProduction(int TestProductionId)
        {
            return TestProductionPerforationSet.Where(p => p.TestProductionId == TestProductionId).Select(p => p.Id).ToList().Distinct().ToList();
        }

        public List<int> GetChildTestProductionTreatmentIdsForTestProduction(int TestProductionId)
        {
            return TestProductionTreatmentSet.Where(p => p.TestProductionId == TestProductionId).Select(p => p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// Layers and polygons both hang off VolumeId; layer Ids returned here are the values the
        /// two VolumeLayer lookups below expect.
        /// </summary>
        public List<int> GetChildVolumeLayerIdsForVolume(int VolumeId)
        {
            return VolumeLayerSet.Where(p => p.VolumeId == VolumeId).Select(p => p.Id).ToList().Distinct().ToList();
        }

        public List<int> GetChildVolumePolygonIdsForVolume(int VolumeId)
        {
            return VolumePolygonSet.Where(p => p.VolumeId == VolumeId).Select(p => p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// The parameter is named VolumeLayerId but the comparison is against the LayerId column of
        /// VolumeLayerProperty, as is the result lookup below, so property and result rows must
        /// carry the layer's Id in LayerId to be found.
        /// </summary>
        public List<int> GetChildVolumeLayerPropertyIdsForVolumeLayer(int VolumeLayerId)
        {
            return VolumeLayerPropertySet.Where(p => p.LayerId == VolumeLayerId).Select(p => p.Id).ToList().Distinct().ToList();
        }

        public List<int> GetChildVolumeLayerResultIdsForVolumeLayer(int VolumeLayerId)
        {
            return VolumeLayerResultSet.Where(p => p.LayerId == VolumeLayerId).Select(p => p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// Matches WellPlanPoint rows on WellPlanId; a well plan with no points gives an empty
        /// list.
        /// </summary>
        public List<int> GetChildWellPlanPointIdsForWellPlan(int WellPlanId)
        {
            return WellPlanPointSet.Where(p => p.WellPlanId == WellPlanId).Select(p => p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// Date, float and text attribute values can each be reached two ways: by ZoneIntervalId
        /// here and in the next two methods, or by ZoneAttributeDefinitionId further down. A value
        /// row that references both an interval and a definition appears in both results.
        /// </summary>
        public List<int> GetChildZoneAttributeDateIdsForZoneInterval(int ZoneIntervalId)
        {
            return ZoneAttributeDateSet.Where(p => p.ZoneIntervalId == ZoneIntervalId).Select(p => p.Id).ToList().Distinct().ToList();
        }

        public List<int> GetChildZoneAttributeFloatIdsForZoneInterval(int ZoneIntervalId)
        {
            return ZoneAttributeFloatSet.Where(p => p.ZoneIntervalId == ZoneIntervalId).Select(p => p.Id).ToList().Distinct().ToList();
        }

        public List<int> GetChildZoneAttributeTextIdsForZoneInterval(int ZoneIntervalId)
        {
            return ZoneAttributeTextSet.Where(p => p.ZoneIntervalId == ZoneIntervalId).Select(p => p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// Lists the value rows of one definition across all intervals, whereas the interval
        /// lookups above list the values of one interval across all definitions.
        /// </summary>
        public List<int> GetChildZoneAttributeDateIdsForZoneAttributeDefinition(int ZoneAttributeDefinitionId)
        {
            return ZoneAttributeDateSet.Where(p => p.ZoneAttributeDefinitionId == ZoneAttributeDefinitionId).Select(p => p.Id).ToList().Distinct().ToList();
        }

        public List<int> GetChildZoneAttributeFloatIdsForZoneAttributeDefinition(int ZoneAttributeDefinitionId)
        {
            return ZoneAttributeFloatSet.Where(p => p.ZoneAttributeDefinitionId == ZoneAttributeDefinitionId).Select(p => p.Id).ToList().Distinct().ToList();
        }

        public List<int> GetChildZoneAttributeTextIdsForZoneAttributeDefinition(int ZoneAttributeDefinitionId)
        {
            return ZoneAttributeTextSet.Where(p => p.ZoneAttributeDefinitionId == ZoneAttributeDefinitionId).Select(p => p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// Zone-level entry point: definition Ids returned here can be passed to the three
        /// ...ForZoneAttributeDefinition lookups, and interval Ids from the method below to the
        /// three ...ForZoneInterval lookups.
        /// </summary>
        public List<int> GetChildZoneAttributeDefinitionIdsForZone(int ZoneId)
        {
            return ZoneAttributeDefinitionSet.Where(p => p.ZoneId == ZoneId).Select(p => p.Id).ToList().Distinct().ToList();
        }

        /// <summary>
        /// Like every lookup here, this only filters the child set and never checks that the parent
        /// exists, so an unknown ZoneId yields an empty list rather than an error.
        /// </summary>
        public List<int> GetChildZoneIntervalIdsForZone(int ZoneId)
        {
            return ZoneIntervalSet.Where(p => p.ZoneId == ZoneId).Select(p => p.Id).ToList().Distinct().ToList();
        }

    }
}
