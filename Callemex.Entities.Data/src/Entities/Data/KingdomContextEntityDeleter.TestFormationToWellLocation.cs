/*
 * Marks entities as deleted in a context, cascading from parent ids down through their child
 * entity sets. There are two kinds of static helper. The MarkXAsDeleted methods turn a list of ids
 * into deleted entity objects with X.CreateEntitiesAsDeleted and hand them to
 * context.MarkEntitiesAsDeleted. The MarkChildrenOfXAsDeleted methods query each child set by its
 * parent foreign key and recurse into that child's own handler first. Only then do they register
 * the child ids through context.SdkContext.AddDeletedEntitiesToContextById, so the deepest
 * descendants are registered before their parents. Handlers whose body is only "no children" end
 * the recursion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Callemex.Entities;
using Callemex.Entities.Data;

namespace Callemex.Entities.Data
{
    internal partial class KingdomContextEntityDeleter
    {
        /// <summary>
        /// Works only on the ids it is given: it builds deleted entity objects directly from them,
        /// with no query and no cascade. Child rows are handled only by the matching MarkChildrenOf
        /// handler, which a caller has to invoke separately.
        /// </summary>
        internal static void MarkTestBottomHolePressureAsDeleted(IKingdomContext context, List<Int32> Ids)
        {
            var marked_entities = TestBottomHolePressure.CreateEntitiesAsDeleted(Ids);
            context.MarkEntitiesAsDeleted(marked_entities);
        }
        
        /// <summary>
        /// Cascades from TestFormation ids to two child sets, TestMaterialsToSurface and
        /// TestPipeRecovery, both matched on TestFormationId. It does not mark the TestFormation
        /// rows themselves; MarkTestFormationAsDeleted does that.
        /// </summary>
        internal static void MarkChildrenOfTestFormationAsDeleted(IKingdomContext context, List<Int32> IdsOfTestFormation)
        {
            // Parent ids go through Slice(1000), and each group feeds one WhereIn query per child
            // set. If Slice yields groups of at most 1000, then 2500 formation ids give three
            // groups (1000, 1000, 500), so six child queries in all.
            foreach (var ids in IdsOfTestFormation.Slice(1000))
            {
                // ToList runs the query at once, so the child ids are fixed before the recursion
                // and registration below use them.
                var Ids = context.TestMaterialsToSurfaceSet.WhereIn(t => t.TestFormationId, ids).Select(t => t.Id).ToList();
                // Descendants are handled before the child ids are registered on the next line.
                // For this child type the handler is empty, so nothing happens here beyond keeping
                // the uniform order.
                MarkChildrenOfTestMaterialsToSurfaceAsDeleted(context, Ids);
                context.SdkContext.AddDeletedEntitiesToContextById<TestMaterialsToSurface>(Ids);
                
                // Ids is reused for the second child set. It is queried with the same group of
                // formation ids and does not depend on the first child set's result.
                Ids = context.TestPipeRecoverySet.WhereIn(t => t.TestFormationId, ids).Select(t => t.Id).ToList();
                MarkChildrenOfTestPipeRecoveryAsDeleted(context, Ids);
                context.SdkContext.AddDeletedEntitiesToContextById<TestPipeRecovery>(Ids);
                
            }
        }
        
        /// <summary>
        /// Pairs with MarkChildrenOfTestFormationAsDeleted; this one marks only the listed
        /// TestFormation rows.
        /// </summary>
        internal static void MarkTestFormationAsDeleted(IKingdomContext context, List<Int32> Ids)
        {
            var marked_entities = TestFormation.CreateEntitiesAsDeleted(Ids);
            context.MarkEntitiesAsDeleted(marked_entities);
        }
        
        /// <summary>
        /// Cascades from TestInitialPotential ids to the perforation and treatment child sets, both
        /// keyed by TestInitialPotentialId. It follows the same order as the other cascades: query,
        /// recurse into the child's handler, then register the child ids.
        /// </summary>
        internal static void MarkChildrenOfTestInitialPotentialAsDeleted(IKingdomContext context, List<Int32> IdsOfTestInitialPotential)
        {
            foreach (var ids in IdsOfTestInitialPotential.Slice(1000))
            {
                // Child perforations are selected by foreign key, keeping only their Id for the
                // recursive call and for registration.
                var Ids = context.TestInitialPotentialPerforationSet.WhereIn(t => t.TestInitialPotentialId, ids).Select(t => t.Id).ToList();
                MarkChildrenOfTestInitialPotentialPerforationAsDeleted(context, Ids);
                context.SdkContext.AddDeletedEntitiesToContextById<TestInitialPotentialPerforation>(Ids);
                
                // Treatments are queried independently of the perforations above, with the same
                // group of parent ids.
                Ids = context.TestInitialPotentialTreatmentSet.WhereIn(t => t.TestInitialPotentialId, ids).Select(t => t.Id).ToList();
                MarkChildrenOfTestInitialPotentialTreatmentAsDeleted(context, Ids);
                context.SdkContext.AddDeletedEntitiesToContextById<TestInitialPotentialTreatment>(Ids);
                
            }
        }
        
        internal static void MarkTestInitialPotentialAsDeleted(IKingdomContext context, List<Int32> Ids)
        {
            var marked_entities = TestInitialPotential.CreateEntitiesAsDeleted(Ids);
            context.MarkEntitiesAsDeleted(marked_entities);
        }
        
        /// <summary>
        /// Has an empty body, so the call from the TestInitialPotential cascade stops here and
        /// perforation rows are only registered, never searched further.
        /// </summary>
        internal static void MarkChildrenOfTestInitialPotentialPerforationAsDeleted(IKingdomContext context, List<Int32> IdsOfTestInitialPotentialPerforation)
        {
            // no children
        }
        
        /// <summary>
        /// Deleted objects are built from the given perforation ids alone, with no lookup of
        /// related rows.
        /// </summary>
        internal static void MarkTestInitialPotentialPerforationAsDeleted(IKingdomContext context, List<Int32> Ids)
        {
            var marked_entities = TestInitialPotentialPerforation.CreateEntitiesAsDeleted(Ids);
            context.MarkEntitiesAsDeleted(marked_entities);
        }
        
        /// <summary>
        /// Ends the recursion for treatments reached from the TestInitialPotential cascade.
        /// </summary>
        internal static void MarkChildrenOfTestInitialPotentialTreatmentAsDeleted(IKingdomContext context, List<Int32> IdsOfTestInitialPotentialTreatment)
        {
            // no children
        }
        
        internal static void MarkTestInitialPotentialTreatmentAsDeleted(IKingdomContext context, List<Int32> Ids)
        {
            var marked_entities = TestInitialPotentialTreatment.CreateEntitiesAsDeleted(Ids);
            context.MarkEntitiesAsDeleted(marked_entities);
        }
        
        /// <summary>
        /// Reached from the TestFormation cascade; with an empty body, TestMaterialsToSurface rows
        /// have no further descendants to collect.
        /// </summary>
        internal static void MarkChildrenOfTestMaterialsToSurfaceAsDeleted(IKingdomContext context, List<Int32> IdsOfTestMaterialsToSurface)
        {
            // no children
        }
        
        internal static void MarkTestMaterialsToSurfaceAsDeleted(IKingdomContext context, List<Int32> Ids)
        {
            var marked_entities = TestMaterialsToSurface.CreateEntitiesAsDeleted(Ids);
            context.MarkEntitiesAsDeleted(marked_entities);
        }
        
        /// <summary>
        /// Has no body. TestMonthlyProduction ids passed here cause no queries and no registration.
        /// </summary>
        internal static void MarkChildrenOfTestMonthlyProductionAsDeleted(IKingdomContext context, List<Int32> IdsOfTestMonthlyProduction)
        {
            // no children
        }
        
        internal static void MarkTestMonthlyProductionAsDeleted(IKingdomContext context, List<Int32> Ids)
        {
            var marked_entities = TestMonthlyProduction.CreateEntitiesAsDeleted(Ids);
            context.MarkEntitiesAsDeleted(marked_entities);
        }
        
        /// <summary>
        /// Ends the TestFormation cascade for pipe recovery rows.
        /// </summary>
        internal static void MarkChildrenOfTestPipeRecoveryAsDeleted(IKingdomContext context, List<Int32> IdsOfTestPipeRecovery)
        {
            // no children
        }
        
        internal static void MarkTestPipeRecoveryAsDeleted(IKingdomContext context, List<Int32> Ids)
        {
            var marked_entities = TestPipeRecovery.CreateEntitiesAsDeleted(Ids);
            context.MarkEntitiesAsDeleted(marked_entities);
        }
        
        /// <summary>
        /// Cascades from TestProduction ids to TestProductionPerforation and
        /// TestProductionTreatment, each matched on TestProductionId. It has the same shape as the
        /// TestInitialPotential cascade but runs over different sets and keys.
        /// </summary>
        internal static void MarkChildrenOfTestProductionAsDeleted(IKingdomContext context, List<Int32> IdsOfTestProduction)
        {
            // Each group from Slice(1000) produces two queries, one per child set.
            foreach (var ids in IdsOfTestProduction.Slice(1000))
            {
                // Perforation ids for this group are materialized, recursed into, and then
                // registered as deleted by id.
                var Ids = context.TestProductionPerforationSet.WhereIn(t => t.TestProductionId, ids).Select(t => t.Id).ToList();
                MarkChildrenOfTestProductionPerforationAsDeleted(context, Ids);
                context.SdkContext.AddDeletedEntitiesToContextById<TestProductionPerforation>(Ids);
                
                // Treatment ids for the same group are found the same way, after the perforations
                // have been registered.
                Ids = context.TestProductionTreatmentSet.WhereIn(t => t.TestProductionId, ids).Select(t => t.Id).ToList();
                MarkChildrenOfTestProductionTreatmentAsDeleted(context, Ids);
                context.SdkContext.AddDeletedEntitiesToContextById<TestProductionTreatment>(Ids);
                
            }
        }
        
        internal static void MarkTestProductionAsDeleted(IKingdomContext context, List<Int32> Ids)
        {
            var marked_entities = TestProduction.CreateEntitiesAsDeleted(Ids);
            context.MarkEntitiesAsDeleted(marked_entities);
        }
        
        /// <summary>
        /// Stops the recursion for production perforations.
        /// </summary>
        internal static void MarkChildrenOfTestProductionPerforationAsDeleted(IKingdomContext context, List<Int32> IdsOfTestProductionPerforation)
        {
            // no children
        }
        
        internal static void MarkTestProductionPerforationAsDeleted(IKingdomContext context, List<Int32> Ids)
        {
            var marked_entities = TestProductionPerforation.CreateEntitiesAsDeleted(Ids);
            context.MarkEntitiesAsDeleted(marked_entities);
        }
        
        /// <summary>
        /// Stops the recursion for production treatments.
        /// </summary>
        internal static void MarkChildrenOfTestProductionTreatmentAsDeleted(IKingdomContext context, List<Int32> IdsOfTestProductionTreatment)
        {
            // no children
        }
        
        internal static void MarkTestProductionTreatmentAsDeleted(IKingdomContext context, List<Int32> Ids)
        {
            var marked_entities = TestProductionTreatment.CreateEntitiesAsDeleted(Ids);
            context.MarkEntitiesAsDeleted(marked_entities);
        }
        
        /// <summary>
        /// Cascades from TestSurfacePressure ids to one child set, TestAof, matched on
        /// TestSurfacePressureId. Any TestAof descendants are handled inside
        /// MarkChildrenOfTestAofAsDeleted before the TestAof ids are registered.
        /// </summary>
        internal static void MarkChildrenOfTestSurfacePressureAsDeleted(IKingdomContext context, List<Int32> IdsOfTestSurfacePressure)
        {
            foreach (var ids in IdsOfTestSurfacePressure.Slice(1000))
            {
                // Selects only the Id column of matching TestAof rows; the list feeds both the
                // recursive call and the registration.
                var Ids = context.TestAofSet.WhereIn(t => t.TestSurfacePressureId, ids).Select(t => t.Id).ToList();
                MarkChildrenOfTestAofAsDeleted(context, Ids);
                context.SdkContext.AddDeletedEntitiesToContextById<TestAof>(Ids);
                
            }
        }
        
        /// <summary>
        /// Marks the listed TestSurfacePressure rows only; their TestAof rows need the children
        /// handler above.
        /// </summary>
        internal static void MarkTestSurfacePressureAsDeleted(IKingdomContext context, List<Int32> Ids)
        {
            var marked_entities = TestSurfacePressure.CreateEntitiesAsDeleted(Ids);
            context.MarkEntitiesAsDeleted(marked_entities);
        }
        
        /// <summary>
        /// Has no body, like the other children handlers in this run whose type names begin with T.
        /// Calling it with any list, empty or not, does nothing.
        /// </summary>
        internal static void MarkChildrenOfTForecastAsDeleted(IKingdomContext context, List<Int32> IdsOfTForecast)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTForecastTemplateAsDeleted(IKingdomContext context, List<Int32> IdsOfTForecastTemplate)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTimeDepthDataAsDeleted(IKingdomContext context, List<Int32> IdsOfTimeDepthData)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTIntervalDateTimeValueAsDeleted(IKingdomContext context, List<Int32> IdsOfTIntervalDateTimeValue)
        {
            // no children
        }
        
        /// <summary>
        /// Builds deleted TIntervalDateTimeValue objects from the ids and passes them to the
        /// context in one call.
        /// </summary>
        internal static void MarkTIntervalDateTimeValueAsDeleted(IKingdomContext context, List<Int32> Ids)
        {
            var marked_entities = TIntervalDateTimeValue.CreateEntitiesAsDeleted(Ids);
            context.MarkEntitiesAsDeleted(marked_entities);
        }
        
        internal static void MarkChildrenOfTLogNameAliasAsDeleted(IKingdomContext context, List<Int32> IdsOfTLogNameAlias)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTLogTemplateAsDeleted(IKingdomContext context, List<Int32> IdsOfTLogTemplate)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTPointSetAttributesAsDeleted(IKingdomContext context, List<Int32> IdsOfTPointSetAttributes)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTProductionVolumeHistoryAsDeleted(IKingdomContext context, List<Int32> IdsOfTProductionVolumeHistory)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTRasterLogTrackAsDeleted(IKingdomContext context, List<Int32> IdsOfTRasterLogTrack)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTreatmentFluidTypeAsDeleted(IKingdomContext context, List<Int32> IdsOfTreatmentFluidType)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTreatmentStatusAsDeleted(IKingdomContext context, List<Int32> IdsOfTreatmentStatus)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTreatmentTypeAsDeleted(IKingdomContext context, List<Int32> IdsOfTreatmentType)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTSyntheticAsDeleted(IKingdomContext context, List<Int32> IdsOfTSynthetic)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTTestAofAsDeleted(IKingdomContext context, List<Int32> IdsOfTTestAof)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTTestAof4ptAsDeleted(IKingdomContext context, List<Int32> IdsOfTTestAof4pt)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTTestBottomHolePressureAsDeleted(IKingdomContext context, List<Int32> IdsOfTTestBottomHolePressure)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTTestFormationAsDeleted(IKingdomContext context, List<Int32> IdsOfTTestFormation)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTTestHeaderAsDeleted(IKingdomContext context, List<Int32> IdsOfTTestHeader)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTTestMonthlyProductionAsDeleted(IKingdomContext context, List<Int32> IdsOfTTestMonthlyProduction)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTTestOfInitialPotentialOrProductionAsDeleted(IKingdomContext context, List<Int32> IdsOfTTestOfInitialPotentialOrProduction)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTTestPerforationAsDeleted(IKingdomContext context, List<Int32> IdsOfTTestPerforation)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTTestSurfacePressureAsDeleted(IKingdomContext context, List<Int32> IdsOfTTestSurfacePressure)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTTestTreatmentAsDeleted(IKingdomContext context, List<Int32> IdsOfTTestTreatment)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTTubingEquipmentAsDeleted(IKingdomContext context, List<Int32> IdsOfTTubingEquipment)
        {
            // no children
        }
        
        /// <summary>
        /// Has an empty body, so TubingEquipment ids reaching it cause no further queries.
        /// </summary>
        internal static void MarkChildrenOfTubingEquipmentAsDeleted(IKingdomContext context, List<Int32> IdsOfTubingEquipment)
        {
            // no children
        }
        
        /// <summary>
        /// Deleted objects are created straight from the ids; no check is made here that rows with
        /// those ids exist.
        /// </summary>
        internal static void MarkTubingEquipmentAsDeleted(IKingdomContext context, List<Int32> Ids)
        {
            var marked_entities = TubingEquipment.CreateEntitiesAsDeleted(Ids);
            context.MarkEntitiesAsDeleted(marked_entities);
        }
        
        internal static void MarkChildrenOfTubingEquipmentNameAsDeleted(IKingdomContext context, List<Int32> IdsOfTubingEquipmentName)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTVolumeAsDeleted(IKingdomContext context, List<Int32> IdsOfTVolume)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTWellFootageAsDeleted(IKingdomContext context, List<Int32> IdsOfTWellFootage)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTWellNEandOhioAsDeleted(IKingdomContext context, List<Int32> IdsOfTWellNEandOhio)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTWellOffshoreAsDeleted(IKingdomContext context, List<Int32> IdsOfTWellOffshore)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTWellPlanPointAsDeleted(IKingdomContext context, List<Int32> IdsOfTWellPlanPoint)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTWellSubsetAsDeleted(IKingdomContext context, List<Int32> IdsOfTWellSubset)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTWellTexasAsDeleted(IKingdomContext context, List<Int32> IdsOfTWellTexas)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTWellTownshipRangeAsDeleted(IKingdomContext context, List<Int32> IdsOfTWellTownshipRange)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTZoneAsDeleted(IKingdomContext context, List<Int32> IdsOfTZone)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTZoneAttributeDefinitionAsDeleted(IKingdomContext context, List<Int32> IdsOfTZoneAttributeDefinition)
        {
            // no children
        }
        
        internal static void MarkChildrenOfTZoneIntervalAV2AsDeleted(IKingdomContext context, List<Int32> IdsOfTZoneIntervalAV2)
        {
            // no children
        }
        
        /// <summary>
        /// Ends any cascade that reaches Unit ids.
        /// </summary>
        internal static void MarkChildrenOfUnitAsDeleted(IKingdomContext context, List<Int32> IdsOfUnit)
        {
            // no children
        }
        
        /// <summary>
        /// Ends any cascade that reaches VendorKey ids.
        /// </summary>
        internal static void MarkChildrenOfVendorKeyAsDeleted(IKingdomContext context, List<Int32> IdsOfVendorKey)
        {
            // no children
        }
        
        /// <summary>
        /// Cascades from Volume ids to VolumeLayer and VolumePolygon, both keyed by VolumeId.
        /// VolumeLayer has children of its own, so this reaches three levels. For one volume with
        /// two layers, each with one property and one result: the layer query returns 2 ids. The
        /// layer handler then registers the property and result ids, and only after that are the 2
        /// layer ids registered, followed by the polygons.
        /// </summary>
        internal static void MarkChildrenOfVolumeAsDeleted(IKingdomContext context, List<Int32> IdsOfVolume)
        {
            foreach (var ids in IdsOfVolume.Slice(1000))
            {
                // Layers are found by VolumeId and recursed into before they are registered.
                var Ids = context.VolumeLayerSet.WhereIn(t => t.VolumeId, ids).Select(t => t.Id).ToList();
                MarkChildrenOfVolumeLayerAsDeleted(context, Ids);
                context.SdkContext.AddDeletedEntitiesToContextById<VolumeLayer>(Ids);
                
                // Polygons are queried after all layers of this group have been handled; their
                // handler is empty.
                Ids = context.VolumePolygonSet.WhereIn(t => t.VolumeId, ids).Select(t => t.Id).ToList();
                MarkChildrenOfVolumePolygonAsDeleted(context, Ids);
                context.SdkContext.AddDeletedEntitiesToContextById<VolumePolygon>(Ids);
                
            }
        }
        
        /// <summary>
        /// Children of VolumeLayer are matched on a column named LayerId rather than VolumeLayerId,
        /// for both VolumeLayerProperty and VolumeLayerResult.
        /// </summary>
        internal static void MarkChildrenOfVolumeLayerAsDeleted(IKingdomContext context, List<Int32> IdsOfVolumeLayer)
        {
            foreach (var ids in IdsOfVolumeLayer.Slice(1000))
            {
                // Property ids are materialized, passed to their empty handler, and registered as
                // deleted.
                var Ids = context.VolumeLayerPropertySet.WhereIn(t => t.LayerId, ids).Select(t => t.Id).ToList();
                MarkChildrenOfVolumeLayerPropertyAsDeleted(context, Ids);
                context.SdkContext.AddDeletedEntitiesToContextById<VolumeLayerProperty>(Ids);
                
                // Results are looked up with the same group of layer ids and registered after the
                // properties.
                Ids = context.VolumeLayerResultSet.WhereIn(t => t.LayerId, ids).Select(t => t.Id).ToList();
                MarkChildrenOfVolumeLayerResultAsDeleted(context, Ids);
                context.SdkContext.AddDeletedEntitiesToContextById<VolumeLayerResult>(Ids);
                
            }
        }
        
        /// <summary>
        /// Marks only the given layers; their properties and results are collected by
        /// MarkChildrenOfVolumeLayerAsDeleted.
        /// </summary>
        internal static void MarkVolumeLayerAsDeleted(IKingdomContext context, List<Int32> Ids)
        {
            var marked_entities = VolumeLayer.CreateEntitiesAsDeleted(Ids);
            context.MarkEntitiesAsDeleted(marked_entities);
        }
        
        /// <summary>
        /// Stops the recursion at layer properties.
        /// </summary>
        internal static void MarkChildrenOfVolumeLayerPropertyAsDeleted(IKingdomContext context, List<Int32> IdsOfVolumeLayerProperty)
        {
            // no children
        }
        
        internal static void MarkVolumeLayerPropertyAsDeleted(IKingdomContext context, List<Int32> Ids)
        {
            var marked_entities = VolumeLayerProperty.CreateEntitiesAsDeleted(Ids);
            context.MarkEntitiesAsDeleted(marked_entities);
        }
        
        /// <summary>
        /// Stops the recursion at layer results.
        /// </summary>
        internal static void MarkChildrenOfVolumeLayerResultAsDeleted(IKingdomContext context, List<Int32> IdsOfVolumeLayerResult)
        {
            // no children
        }
        
        internal static void MarkVolumeLayerResultAsDeleted(IKingdomContext context, List<Int32> Ids)
        {
            var marked_entities = VolumeLayerResult.CreateEntitiesAsDeleted(Ids);
            context.MarkEntitiesAsDeleted(marked_entities);
        }
        
        /// <summary>
        /// Stops the recursion at volume polygons.
        /// </summary>
        internal static void MarkChildrenOfVolumePolygonAsDeleted(IKingdomContext context, List<Int32> IdsOfVolumePolygon)
        {
            // no children
        }
        
        internal static void MarkVolumePolygonAsDeleted(IKingdomContext context, List<Int32> Ids)
        {
            var marked_entities = VolumePolygon.CreateEntitiesAsDeleted(Ids);
            context.MarkEntitiesAsDeleted(marked_entities);
        }
        
        /// <summary>
        /// Cascades from Well ids to six child sets, all matched on WellId: Borehole, WellFootage,
        /// WellNEandOhio, WellOffshore, WellTexas and WellTownshipRange. They are processed in that
        /// order within each group of parent ids, each recursing into its own handler before being
        /// registered.
        /// </summary>
        internal static void MarkChildrenOfWellAsDeleted(IKingdomContext context, List<Int32> IdsOfWell)
        {
            foreach (var ids in IdsOfWell.Slice(1000))
            {
                // Boreholes come first, and their whole subtree is handled through
                // MarkChildrenOfBoreholeAsDeleted before the borehole ids are registered.
                var Ids = context.BoreholeSet.WhereIn(t => t.WellId, ids).Select(t => t.Id).ToList();
                MarkChildrenOfBoreholeAsDeleted(context, Ids);
                context.SdkContext.AddDeletedEntitiesToContextById<Borehole>(Ids);
                
                // Footage rows are looked up with the same well ids; their handler is empty.
                Ids = context.WellFootageSet.WhereIn(t => t.WellId, ids).Select(t => t.Id).ToList();
                MarkChildrenOfWellFootageAsDeleted(context, Ids);
                context.SdkContext.AddDeletedEntitiesToContextById<WellFootage>(Ids);
                
                // Ids is overwritten for each child set, so each registration uses only that set's
                // query result.
                Ids = context.WellNEandOhioSet.WhereIn(t => t.WellId, ids).Select(t => t.Id).ToList();
                MarkChildrenOfWellNEandOhioAsDeleted(context, Ids);
                context.SdkContext.AddDeletedEntitiesToContextById<WellNEandOhio>(Ids);
                
                // Offshore location rows are handled like the other leaf child sets of Well.
                Ids = context.WellOffshoreSet.WhereIn(t => t.WellId, ids).Select(t => t.Id).ToList();
                MarkChildrenOfWellOffshoreAsDeleted(context, Ids);
                context.SdkContext.AddDeletedEntitiesToContextById<WellOffshore>(Ids);
                
                // Texas rows are queried, passed to their empty handler, and registered.
                Ids = context.WellTexasSet.WhereIn(t => t.WellId, ids).Select(t => t.Id).ToList();
                MarkChildrenOfWellTexasAsDeleted(context, Ids);
                context.SdkContext.AddDeletedEntitiesToContextById<WellTexas>(Ids);
                
                // Township-range rows are the last child set processed for each group of wells.
                Ids = context.WellTownshipRangeSet.WhereIn(t => t.WellId, ids).Select(t => t.Id).ToList();
                MarkChildrenOfWellTownshipRangeAsDeleted(context, Ids);
                context.SdkContext.AddDeletedEntitiesToContextById<WellTownshipRange>(Ids);
                
            }
        }
        
        /// <summary>
        /// Ends the recursion for footage rows reached from the Well cascade.
        /// </summary>
        internal static void MarkChildrenOfWellFootageAsDeleted(IKingdomContext context, List<Int32> IdsOfWellFootage)
        {
            // no children
        }
        
        /// <summary>
        /// Marks only the listed WellFootage rows, with no query.
        /// </summary>
        internal static void MarkWellFootageAsDeleted(IKingdomContext context, List<Int32> Ids)
        {
            var marked_entities = WellFootage.CreateEntitiesAsDeleted(Ids);
            context.MarkEntitiesAsDeleted(marked_entities);
        }
        
        /// <summary>
        /// Has no body; WellLocation ids are not looked up or registered here.
        /// </summary>
        internal static void MarkChildrenOfWellLocationAsDeleted(IKingdomContext context, List<Int32> IdsOfWellLocation)
        {
            // no children
        }
        
        /// <summary>
        /// Ends the recursion for WellNEandOhio rows reached from the Well cascade.
        /// </summary>
        internal static void MarkChildrenOfWellNEandOhioAsDeleted(IKingdomContext context, List<Int32> IdsOfWellNEandOhio)
        {
            // no children
        }
        
        /// <summary>
        /// Builds deleted WellNEandOhio objects from the ids and hands them to the context.
        /// </summary>
        internal static void MarkWellNEandOhioAsDeleted(IKingdomContext context, List<Int32> Ids)
        {
            var marked_entities = WellNEandOhio.CreateEntitiesAsDeleted(Ids);
            context.MarkEntitiesAsDeleted(marked_entities);
        }
        
        /// <summary>
        /// Ends the recursion for offshore rows reached from the Well cascade.
        /// </summary>
        internal static void MarkChildrenOfWellOffshoreAsDeleted(IKingdomContext context, List<Int32> IdsOfWellOffshore)
        {
            // no children
        }
        
    }
}
