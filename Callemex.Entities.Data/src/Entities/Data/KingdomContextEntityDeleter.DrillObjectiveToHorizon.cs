/*
 * Marks database entities as deleted in an IKingdomContext, for types from DrillMudReport through
 * Horizon, in two ways. The MarkXAsDeleted methods build deleted stubs for the given ids with the
 * type's CreateEntitiesAsDeleted and hand them to context.MarkEntitiesAsDeleted. The
 * MarkChildrenOfXAsDeleted methods walk dependents depth-first. For each batch of parent ids they
 * query each child set by its foreign key and recurse into that child type's own cascade. Only
 * then do they register the child ids through SdkContext.AddDeletedEntitiesToContextById, so the
 * deepest descendants are registered before their parents.
 */
namespace Callemex.Entities.Data
{
#region Using Directives

using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.SqlClient;
using System.Linq;

using Callemex;
using Callemex.Entities;
using Callemex.Entities.Files;
using Callemex.Segy;

using Callemex.Data;
using Callemex.Data.Objects;
using Callemex.IO;

#endregion
partial class KingdomContextEntityDeleter
{

    /// <summary>
    /// Marks only the listed DrillMudReport rows. Nothing here looks up or cascades to dependents.
    /// Duplicates in Ids go straight through to CreateEntitiesAsDeleted as they are.
    /// </summary>
    internal static void MarkDrillMudReportAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> Ids)
    {
        // CreateEntitiesAsDeleted turns bare ids into CallemexEntity stubs, so no row has to be
        // loaded from the database before it is marked.
        System.Collections.ObjectModel.Collection<CallemexEntity> entities = DrillMudReport.CreateEntitiesAsDeleted(Ids);
        // This registration path differs from the one the cascade methods use
        // (SdkContext.AddDeletedEntitiesToContextById). A caller deleting a DrillMudReport
        // together with its dependents would use both paths.
        context.MarkEntitiesAsDeleted(entities);
    }

    /// <summary>
    /// Empty body, so cascade calls for DrillObjective ids return at once and no descendants are
    /// marked from here.
    /// </summary>
    internal static void MarkChildrenOfDrillObjectiveAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfDrillObjective)
    {		
    }

    /// <summary>
    /// Same shape as every MarkXAsDeleted method in this document: ids in, deleted stubs out to the
    /// context, with no child lookup.
    /// </summary>
    internal static void MarkDrillObjectiveAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> Ids)
    {
        System.Collections.ObjectModel.Collection<CallemexEntity> entities = DrillObjective.CreateEntitiesAsDeleted(Ids);
        context.MarkEntitiesAsDeleted(entities);
    }

    /// <summary>
    /// Empty body; DrillShow deletion cascades to nothing through this method.
    /// </summary>
    internal static void MarkChildrenOfDrillShowAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfDrillShow)
    {		
    }

    internal static void MarkDrillShowAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> Ids)
    {
        System.Collections.ObjectModel.Collection<CallemexEntity> entities = DrillShow.CreateEntitiesAsDeleted(Ids);
        context.MarkEntitiesAsDeleted(entities);
    }

    /// <summary>
    /// Empty body; the EcoAmountConstraint ids passed here are ignored.
    /// </summary>
    internal static void MarkChildrenOfEcoAmountConstraintAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfEcoAmountConstraint)
    {		
    }

    /// <summary>
    /// Cascades from EcoCapex to its two child sets, EcoCapexAmortize and EcoCapexDepreciate,
    /// matched on CapexId. The EcoCapex rows themselves are not marked here;
    /// MarkChildrenOfEcoScenarioAsDeleted registers them after this returns.
    /// </summary>
    internal static void MarkChildrenOfEcoCapexAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfEcoCapex)
    {		
        // Despite its name, this holds the ids of child rows, not owners. It is reassigned for
        // each child set in turn.
        System.Collections.Generic.List<int> ownerIds; 
        // Slice(1000) splits the parent ids into batches so each WhereIn query gets a bounded list
        // of keys. Each batch runs its own round of child queries.
        foreach (System.Collections.Generic.IEnumerable<Int32> Ids in IdsOfEcoCapex.Slice(1000))
        {
            // ToList runs the query once, so the same id list feeds both the recursive call and
            // the registration below. Example: capex ids [5, 6] with amortize rows 40 and 41 whose
            // CapexId is 5 gives ownerIds [40, 41].
            ownerIds = context.EcoCapexAmortizeSet.WhereIn(t => t.CapexId, Ids).Select(t => t.Id).ToList();		
            // Recursing before registering keeps the depth-first order: grandchildren are handled
            // before these children. For amortize rows the called method is empty.
            MarkChildrenOfEcoCapexAmortizeAsDeleted(context, ownerIds);
            // Registers the child ids found above as deleted EcoCapexAmortize entities. An empty
            // query result is passed on as an empty list.
            context.SdkContext.AddDeletedEntitiesToContextById<EcoCapexAmortize>(ownerIds);		

            // Same three-step pattern for depreciation rows, reusing ownerIds. The amortize ids
            // were already consumed above, so overwriting the variable loses nothing.
            ownerIds = context.EcoCapexDepreciateSet.WhereIn(t => t.CapexId, Ids).Select(t => t.Id).ToList();		
            MarkChildrenOfEcoCapexDepreciateAsDeleted(context, ownerIds);
            context.SdkContext.AddDeletedEntitiesToContextById<EcoCapexDepreciate>(ownerIds);		
        }
    }

    /// <summary>
    /// Marks EcoCapex stubs directly, with no lookup of amortize or depreciate rows;
    /// MarkChildrenOfEcoCapexAsDeleted does that part.
    /// </summary>
    internal static void MarkEcoCapexAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> Ids)
    {
        System.Collections.ObjectModel.Collection<CallemexEntity> entities = EcoCapex.CreateEntitiesAsDeleted(Ids);
        context.MarkEntitiesAsDeleted(entities);
    }

    /// <summary>
    /// Empty body, so the EcoCapex cascade ends at EcoCapexAmortize.
    /// </summary>
    internal static void MarkChildrenOfEcoCapexAmortizeAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfEcoCapexAmortize)
    {		
    }

    internal static void MarkEcoCapexAmortizeAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> Ids)
    {
        System.Collections.ObjectModel.Collection<CallemexEntity> entities = EcoCapexAmortize.CreateEntitiesAsDeleted(Ids);
        context.MarkEntitiesAsDeleted(entities);
    }

    /// <summary>
    /// Empty body; the chain stops at EcoCapexDepreciate.
    /// </summary>
    internal static void MarkChildrenOfEcoCapexDepreciateAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfEcoCapexDepreciate)
    {		
    }

    internal static void MarkEcoCapexDepreciateAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> Ids)
    {
        System.Collections.ObjectModel.Collection<CallemexEntity> entities = EcoCapexDepreciate.CreateEntitiesAsDeleted(Ids);
        context.MarkEntitiesAsDeleted(entities);
    }

    /// <summary>
    /// Top of the deepest chain shown: EcoCase to EcoScenario to seven scenario child sets, two of
    /// which (EcoCapex, EcoTax) cascade one level further. The EcoCase ids themselves are only used
    /// as filter keys here.
    /// </summary>
    internal static void MarkChildrenOfEcoCaseAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfEcoCase)
    {		
        System.Collections.Generic.List<int> ownerIds; 
        foreach (System.Collections.Generic.IEnumerable<Int32> Ids in IdsOfEcoCase.Slice(1000))
        {
            // Finds scenarios by CaseId. Example: case ids [1] with scenarios 10 and 11 gives [10,
            // 11]. Those go to the scenario cascade first and are registered as deleted
            // EcoScenario entities only after all their descendants have been registered.
            ownerIds = context.EcoScenarioSet.WhereIn(t => t.CaseId, Ids).Select(t => t.Id).ToList();		
            MarkChildrenOfEcoScenarioAsDeleted(context, ownerIds);
            context.SdkContext.AddDeletedEntitiesToContextById<EcoScenario>(ownerIds);		
        }
    }

    /// <summary>
    /// Empty body; the EcoInterestConstraint ids are not used.
    /// </summary>
    internal static void MarkChildrenOfEcoInterestConstraintAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfEcoInterestConstraint)
    {		
    }

    /// <summary>
    /// Empty body, so the EcoOpex rows found by the scenario cascade get no further descendants.
    /// </summary>
    internal static void MarkChildrenOfEcoOpexAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfEcoOpex)
    {		
    }

    internal static void MarkEcoOpexAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> Ids)
    {
        System.Collections.ObjectModel.Collection<CallemexEntity> entities = EcoOpex.CreateEntitiesAsDeleted(Ids);
        context.MarkEntitiesAsDeleted(entities);
    }

    internal static void MarkChildrenOfEcoProductInterestAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfEcoProductInterest)
    {		
    }

    internal static void MarkEcoProductInterestAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> Ids)
    {
        System.Collections.ObjectModel.Collection<CallemexEntity> entities = EcoProductInterest.CreateEntitiesAsDeleted(Ids);
        context.MarkEntitiesAsDeleted(entities);
    }

    internal static void MarkChildrenOfEcoProductPriceAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfEcoProductPrice)
    {		
    }

    internal static void MarkEcoProductPriceAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> Ids)
    {
        System.Collections.ObjectModel.Collection<CallemexEntity> entities = EcoProductPrice.CreateEntitiesAsDeleted(Ids);
        context.MarkEntitiesAsDeleted(entities);
    }

    internal static void MarkChildrenOfEcoProductProductionAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfEcoProductProduction)
    {		
    }

    internal static void MarkEcoProductProductionAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> Ids)
    {
        System.Collections.ObjectModel.Collection<CallemexEntity> entities = EcoProductProduction.CreateEntitiesAsDeleted(Ids);
        context.MarkEntitiesAsDeleted(entities);
    }

    /// <summary>
    /// Runs seven child lookups per batch, each keyed on ScenarioId: capex, opex, product interest,
    /// price, production, scenario result and tax. The order of the blocks only decides the order
    /// of registration; each block is independent of the others.
    /// </summary>
    internal static void MarkChildrenOfEcoScenarioAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfEcoScenario)
    {		
        System.Collections.Generic.List<int> ownerIds; 
        foreach (System.Collections.Generic.IEnumerable<Int32> Ids in IdsOfEcoScenario.Slice(1000))
        {
            // For capex, the recursion goes one level deeper into the amortize and depreciate rows
            // before the capex ids are registered on the next line.
            ownerIds = context.EcoCapexSet.WhereIn(t => t.ScenarioId, Ids).Select(t => t.Id).ToList();		
            MarkChildrenOfEcoCapexAsDeleted(context, ownerIds);
            context.SdkContext.AddDeletedEntitiesToContextById<EcoCapex>(ownerIds);		

            // The opex, product and result blocks below call empty cascade methods, so in effect
            // they only register their own ids.
            ownerIds = context.EcoOpexSet.WhereIn(t => t.ScenarioId, Ids).Select(t => t.Id).ToList();		
            MarkChildrenOfEcoOpexAsDeleted(context, ownerIds);
            context.SdkContext.AddDeletedEntitiesToContextById<EcoOpex>(ownerIds);		

            ownerIds = context.EcoProductInterestSet.WhereIn(t => t.ScenarioId, Ids).Select(t => t.Id).ToList();		
            MarkChildrenOfEcoProductInterestAsDeleted(context, ownerIds);
            context.SdkContext.AddDeletedEntitiesToContextById<EcoProductInterest>(ownerIds);		

            ownerIds = context.EcoProductPriceSet.WhereIn(t => t.ScenarioId, Ids).Select(t => t.Id).ToList();		
            MarkChildrenOfEcoProductPriceAsDeleted(context, ownerIds);
            context.SdkContext.AddDeletedEntitiesToContextById<EcoProductPrice>(ownerIds);		

            ownerIds = context.EcoProductProductionSet.WhereIn(t => t.ScenarioId, Ids).Select(t => t.Id).ToList();		
            MarkChildrenOfEcoProductProductionAsDeleted(context, ownerIds);
            context.SdkContext.AddDeletedEntitiesToContextById<EcoProductProduction>(ownerIds);		

            // Uses EcoScenarioResultSet, filtered on the same ScenarioId key as the other scenario
            // children.
            ownerIds = context.EcoScenarioResultSet.WhereIn(t => t.ScenarioId, Ids).Select(t => t.Id).ToList();		
            MarkChildrenOfEcoScenarioResultAsDeleted(context, ownerIds);
            context.SdkContext.AddDeletedEntitiesToContextById<EcoScenarioResult>(ownerIds);		

            // The tax block recurses into EcoTaxConstraint before registering tax ids, as the
            // capex block does.
            ownerIds = context.EcoTaxSet.WhereIn(t => t.ScenarioId, Ids).Select(t => t.Id).ToList();		
            MarkChildrenOfEcoTaxAsDeleted(context, ownerIds);
            context.SdkContext.AddDeletedEntitiesToContextById<EcoTax>(ownerIds);		
        }
    }

    /// <summary>
    /// Marks scenario stubs only. Their capex, opex, tax and other child rows are left to
    /// MarkChildrenOfEcoScenarioAsDeleted.
    /// </summary>
    internal static void MarkEcoScenarioAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> Ids)
    {
        System.Collections.ObjectModel.Collection<CallemexEntity> entities = EcoScenario.CreateEntitiesAsDeleted(Ids);
        context.MarkEntitiesAsDeleted(entities);
    }

    internal static void MarkChildrenOfEcoScenarioResultAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfEcoScenarioResult)
    {		
    }

    internal static void MarkEcoScenarioResultAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> Ids)
    {
        System.Collections.ObjectModel.Collection<CallemexEntity> entities = EcoScenarioResult.CreateEntitiesAsDeleted(Ids);
        context.MarkEntitiesAsDeleted(entities);
    }

    /// <summary>
    /// Cascades from tax rows to tax constraints, matched on TaxId, batch by batch.
    /// </summary>
    internal static void MarkChildrenOfEcoTaxAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfEcoTax)
    {		
        System.Collections.Generic.List<int> ownerIds; 
        foreach (System.Collections.Generic.IEnumerable<Int32> Ids in IdsOfEcoTax.Slice(1000))
        {
            // Example: tax ids [7] with constraints 70 and 71 gives [70, 71]. The recursive call
            // is empty, then 70 and 71 are registered as EcoTaxConstraint.
            ownerIds = context.EcoTaxConstraintSet.WhereIn(t => t.TaxId, Ids).Select(t => t.Id).ToList();		
            MarkChildrenOfEcoTaxConstraintAsDeleted(context, ownerIds);
            context.SdkContext.AddDeletedEntitiesToContextById<EcoTaxConstraint>(ownerIds);		
        }
    }

    internal static void MarkEcoTaxAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> Ids)
    {
        System.Collections.ObjectModel.Collection<CallemexEntity> entities = EcoTax.CreateEntitiesAsDeleted(Ids);
        context.MarkEntitiesAsDeleted(entities);
    }

    internal static void MarkChildrenOfEcoTaxConstraintAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfEcoTaxConstraint)
    {		
    }

    internal static void MarkEcoTaxConstraintAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> Ids)
    {
        System.Collections.ObjectModel.Collection<CallemexEntity> entities = EcoTaxConstraint.CreateEntitiesAsDeleted(Ids);
        context.MarkEntitiesAsDeleted(entities);
    }

    /// <summary>
    /// Empty body; Fault ids passed here lead to no child lookup.
    /// </summary>
    internal static void MarkChildrenOfFaultAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfFault)
    {		
    }

    /// <summary>
    /// Cascades from fault cut names to the picks that reference them through FaultCutNameId.
    /// </summary>
    internal static void MarkChildrenOfFaultCutNameAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfFaultCutName)
    {		
        System.Collections.Generic.List<int> ownerIds; 
        foreach (System.Collections.Generic.IEnumerable<Int32> Ids in IdsOfFaultCutName.Slice(1000))
        {
            // Each batch of name ids yields the pick ids. Their empty cascade runs first, then
            // they are registered as deleted FaultCutPick entities.
            ownerIds = context.FaultCutPickSet.WhereIn(t => t.FaultCutNameId, Ids).Select(t => t.Id).ToList();		
            MarkChildrenOfFaultCutPickAsDeleted(context, ownerIds);
            context.SdkContext.AddDeletedEntitiesToContextById<FaultCutPick>(ownerIds);		
        }
    }

    internal static void MarkChildrenOfFaultCutPickAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfFaultCutPick)
    {		
    }

    internal static void MarkFaultCutPickAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> Ids)
    {
        System.Collections.ObjectModel.Collection<CallemexEntity> entities = FaultCutPick.CreateEntitiesAsDeleted(Ids);
        context.MarkEntitiesAsDeleted(entities);
    }

    /// <summary>
    /// Empty body; FaultPolygon has no cascade here.
    /// </summary>
    internal static void MarkChildrenOfFaultPolygonAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfFaultPolygon)
    {		
    }

    internal static void MarkChildrenOfFaultPolylineAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfFaultPolyline)
    {		
    }

    internal static void MarkFaultPolylineAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> Ids)
    {
        System.Collections.ObjectModel.Collection<CallemexEntity> entities = FaultPolyline.CreateEntitiesAsDeleted(Ids);
        context.MarkEntitiesAsDeleted(entities);
    }

    /// <summary>
    /// Cascades from polyline names to FaultPolyline rows through FaultPolylineNameId.
    /// </summary>
    internal static void MarkChildrenOfFaultPolylineNameAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfFaultPolylineName)
    {		
        System.Collections.Generic.List<int> ownerIds; 
        foreach (System.Collections.Generic.IEnumerable<Int32> Ids in IdsOfFaultPolylineName.Slice(1000))
        {
            // The polyline ids are registered only after MarkChildrenOfFaultPolylineAsDeleted,
            // which is empty, so here the order has no effect beyond keeping the pattern.
            ownerIds = context.FaultPolylineSet.WhereIn(t => t.FaultPolylineNameId, Ids).Select(t => t.Id).ToList();		
            MarkChildrenOfFaultPolylineAsDeleted(context, ownerIds);
            context.SdkContext.AddDeletedEntitiesToContextById<FaultPolyline>(ownerIds);		
        }
    }

    /// <summary>
    /// Cascades from fault polyline subsets to their settings rows. The key here is the column
    /// SubSetId, not a name-prefixed id.
    /// </summary>
    internal static void MarkChildrenOfFaultPolylineSubSetAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfFaultPolylineSubSet)
    {		
        System.Collections.Generic.List<int> ownerIds; 
        foreach (System.Collections.Generic.IEnumerable<Int32> Ids in IdsOfFaultPolylineSubSet.Slice(1000))
        {
            // Example: subset ids [3] with setting rows 30 and 31 gives [30, 31], which are then
            // registered as FaultPolylineSubSetSetting.
            ownerIds = context.FaultPolylineSubSetSettingSet.WhereIn(t => t.SubSetId, Ids).Select(t => t.Id).ToList();		
            MarkChildrenOfFaultPolylineSubSetSettingAsDeleted(context, ownerIds);
            context.SdkContext.AddDeletedEntitiesToContextById<FaultPolylineSubSetSetting>(ownerIds);		
        }
    }

    internal static void MarkChildrenOfFaultPolylineSubSetSettingAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfFaultPolylineSubSetSetting)
    {		
    }

    internal static void MarkFaultPolylineSubSetSettingAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> Ids)
    {
        System.Collections.ObjectModel.Collection<CallemexEntity> entities = FaultPolylineSubSetSetting.CreateEntitiesAsDeleted(Ids);
        context.MarkEntitiesAsDeleted(entities);
    }

    /// <summary>
    /// Empty body; FluidLostType ids produce no work.
    /// </summary>
    internal static void MarkChildrenOfFluidLostTypeAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfFluidLostType)
    {		
    }

    /// <summary>
    /// Empty body; Folder deletion does not cascade through this method.
    /// </summary>
    internal static void MarkChildrenOfFolderAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfFolder)
    {		
    }

    /// <summary>
    /// Cascades from forecasts to their segments, matched on ForecastId.
    /// </summary>
    internal static void MarkChildrenOfForecastAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfForecast)
    {		
        System.Collections.Generic.List<int> ownerIds; 
        foreach (System.Collections.Generic.IEnumerable<Int32> Ids in IdsOfForecast.Slice(1000))
        {
            // Segment ids found for each batch are recursed into (an empty method) and then
            // registered as deleted ForecastSegment entities.
            ownerIds = context.ForecastSegmentSet.WhereIn(t => t.ForecastId, Ids).Select(t => t.Id).ToList();		
            MarkChildrenOfForecastSegmentAsDeleted(context, ownerIds);
            context.SdkContext.AddDeletedEntitiesToContextById<ForecastSegment>(ownerIds);		
        }
    }

    internal static void MarkChildrenOfForecastSegmentAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfForecastSegment)
    {		
    }

    internal static void MarkForecastSegmentAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> Ids)
    {
        System.Collections.ObjectModel.Collection<CallemexEntity> entities = ForecastSegment.CreateEntitiesAsDeleted(Ids);
        context.MarkEntitiesAsDeleted(entities);
    }

    /// <summary>
    /// Empty body; ForecastTemplate ids are not used.
    /// </summary>
    internal static void MarkChildrenOfForecastTemplateAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfForecastTemplate)
    {		
    }

    internal static void MarkChildrenOfFormationNameAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfFormationName)
    {		
    }

    /// <summary>
    /// A formation test header has three child sets, all keyed on FormationTestHeaderId:
    /// bottom-hole pressure, formation and surface pressure tests. Each is handled with the same
    /// query, recurse, register sequence.
    /// </summary>
    internal static void MarkChildrenOfFormationTestHeaderAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfFormationTestHeader)
    {		
        System.Collections.Generic.List<int> ownerIds; 
        foreach (System.Collections.Generic.IEnumerable<Int32> Ids in IdsOfFormationTestHeader.Slice(1000))
        {
            // The bottom-hole pressure rows are collected first. The three blocks do not depend on
            // one another, so their order only sets the order of registration.
            ownerIds = context.TestBottomHolePressureSet.WhereIn(t => t.FormationTestHeaderId, Ids).Select(t => t.Id).ToList();		
            MarkChildrenOfTestBottomHolePressureAsDeleted(context, ownerIds);
            context.SdkContext.AddDeletedEntitiesToContextById<TestBottomHolePressure>(ownerIds);		

            // ownerIds is overwritten here. The previous ids were already registered on the line
            // before, so the reuse is harmless.
            ownerIds = context.TestFormationSet.WhereIn(t => t.FormationTestHeaderId, Ids).Select(t => t.Id).ToList();		
            MarkChildrenOfTestFormationAsDeleted(context, ownerIds);
            context.SdkContext.AddDeletedEntitiesToContextById<TestFormation>(ownerIds);		

            // Last of the three header children; after this block the loop moves to the next batch
            // of header ids.
            ownerIds = context.TestSurfacePressureSet.WhereIn(t => t.FormationTestHeaderId, Ids).Select(t => t.Id).ToList();		
            MarkChildrenOfTestSurfacePressureAsDeleted(context, ownerIds);
            context.SdkContext.AddDeletedEntitiesToContextById<TestSurfacePressure>(ownerIds);		
        }
    }

    /// <summary>
    /// Marks header stubs only; the three test child sets are left to
    /// MarkChildrenOfFormationTestHeaderAsDeleted.
    /// </summary>
    internal static void MarkFormationTestHeaderAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> Ids)
    {
        System.Collections.ObjectModel.Collection<CallemexEntity> entities = FormationTestHeader.CreateEntitiesAsDeleted(Ids);
        context.MarkEntitiesAsDeleted(entities);
    }

    /// <summary>
    /// Empty body; FormationTopAlias ids produce no cascade.
    /// </summary>
    internal static void MarkChildrenOfFormationTopAliasAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfFormationTopAlias)
    {		
    }

    /// <summary>
    /// Cascades from formation top names to their picks through FormationTopNameId.
    /// </summary>
    internal static void MarkChildrenOfFormationTopNameAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfFormationTopName)
    {		
        System.Collections.Generic.List<int> ownerIds; 
        foreach (System.Collections.Generic.IEnumerable<Int32> Ids in IdsOfFormationTopName.Slice(1000))
        {
            // Pick ids from each batch are recursed into (an empty method), then registered as
            // deleted FormationTopPick entities.
            ownerIds = context.FormationTopPickSet.WhereIn(t => t.FormationTopNameId, Ids).Select(t => t.Id).ToList();		
            MarkChildrenOfFormationTopPickAsDeleted(context, ownerIds);
            context.SdkContext.AddDeletedEntitiesToContextById<FormationTopPick>(ownerIds);		
        }
    }

    internal static void MarkChildrenOfFormationTopPickAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfFormationTopPick)
    {		
    }

    internal static void MarkFormationTopPickAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> Ids)
    {
        System.Collections.ObjectModel.Collection<CallemexEntity> entities = FormationTopPick.CreateEntitiesAsDeleted(Ids);
        context.MarkEntitiesAsDeleted(entities);
    }

    /// <summary>
    /// Empty body; Geobody ids are ignored here.
    /// </summary>
    internal static void MarkChildrenOfGeobodyAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfGeobody)
    {		
    }

    internal static void MarkChildrenOfGeobodyAttributeAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfGeobodyAttribute)
    {		
    }

    internal static void MarkChildrenOfGeophoneAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfGeophone)
    {		
    }

    /// <summary>
    /// Marks Geophone stubs directly; this type's cascade method has an empty body.
    /// </summary>
    internal static void MarkGeophoneAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> Ids)
    {
        System.Collections.ObjectModel.Collection<CallemexEntity> entities = Geophone.CreateEntitiesAsDeleted(Ids);
        context.MarkEntitiesAsDeleted(entities);
    }

    internal static void MarkChildrenOfGeopoliticalNameAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfGeopoliticalName)
    {		
    }

    /// <summary>
    /// Empty body; Grid deletion does not reach any child rows through this method.
    /// </summary>
    internal static void MarkChildrenOfGridAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfGrid)
    {		
    }

    internal static void MarkChildrenOfHangerTypeAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfHangerType)
    {		
    }

    /// <summary>
    /// Empty body, so a Horizon cascade started here ends without marking anything.
    /// </summary>
    internal static void MarkChildrenOfHorizonAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfHorizon)
    {		
    }
}

}
