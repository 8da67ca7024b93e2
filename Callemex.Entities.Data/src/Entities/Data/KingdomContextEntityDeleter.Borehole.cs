/*
 * Records, for a set of borehole IDs, every dependent row found in a fixed list of child tables as
 * deleted in the SDK context, going down the hierarchy before recording each level.
 * MarkChildrenOfBoreholeAsDeleted works through the borehole IDs one slice at a time. For each
 * child table it queries the IDs of rows tied to the slice and passes them to that table's own
 * MarkChildrenOf...AsDeleted method so deeper descendants are handled first. It then hands the
 * same list to SdkContext.AddDeletedEntitiesToContextById for that entity type. All calls share
 * the one IKingdomContext, so every table's records build up in the same SdkContext.
 */
namespace Callemex.Entities.Data
{
    
    using System.Linq;
    
    internal partial class KingdomContextEntityDeleter
    {
        /// <summary>
        /// Collects and records descendants only: the boreholes named in IdsOfBorehole are never
        /// passed to AddDeletedEntitiesToContextById here. Only rows linked to them are, so the
        /// caller has to record the boreholes themselves. The child tables are visited in a fixed
        /// order, 34 per slice, and each one follows the same three steps: query IDs, recurse into
        /// that type's children, then record the type.
        /// </summary>
        internal static void MarkChildrenOfBoreholeAsDeleted(IKingdomContext context, System.Collections.Generic.List<int> IdsOfBorehole)
        {
            // Each pass of the loop handles one slice from IdsOfBorehole.Slice(1000), and every
            // query below sees only that slice's IDs rather than the whole list. If Slice yields
            // consecutive chunks of at most 1000, then 2,500 borehole IDs give three passes of
            // 1000, 1000 and 500 IDs. Each of those passes repeats all 34 child queries. Because
            // the loop gathers and records one slice at a time, rows for the first slice are
            // already recorded before the second slice is queried.
            foreach (var subsetIdsOfBorehole in IdsOfBorehole.Slice(1000))
            {
                // Picks out ActiveDeviation rows whose BoreholeId is in the current slice and
                // keeps only their Id. ToList materialises the result once. The same list then
                // goes to both the recursive call and the recording call, so the query does not
                // run a second time and both calls see identical IDs.
                var IdsOfActiveDeviation = context.ActiveDeviationSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                // Descendants of these deviations are handled before the deviations themselves are
                // recorded on the next step. The same recurse-then-record order holds for every
                // child type in this loop. This call receives the list even when no deviation
                // matched, in which case it is empty.
                MarkChildrenOfActiveDeviationAsDeleted(context, IdsOfActiveDeviation);
            
                // Records the ActiveDeviation IDs in the SDK context by entity type. The type
                // argument has to match the set the IDs were read from, because the IDs alone do
                // not say which table they belong to.
                context.SdkContext.AddDeletedEntitiesToContextById<ActiveDeviation>(IdsOfActiveDeviation);
            
                // Footage rows are gathered with the same BoreholeId filter. Like every set in
                // this loop except WellPlan, the match is on the row's BoreholeId and not on its
                // own Id.
                var IdsOfBoreholeFootage = context.BoreholeFootageSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfBoreholeFootageAsDeleted(context, IdsOfBoreholeFootage);
            
                context.SdkContext.AddDeletedEntitiesToContextById<BoreholeFootage>(IdsOfBoreholeFootage);
            
                var IdsOfBoreholeLandingFootage = context.BoreholeLandingFootageSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfBoreholeLandingFootageAsDeleted(context, IdsOfBoreholeLandingFootage);
            
                context.SdkContext.AddDeletedEntitiesToContextById<BoreholeLandingFootage>(IdsOfBoreholeLandingFootage);
            
                // The name BoreholeNEandOhio is used as it stands for its set, its recursive
                // method and its type argument. All three must name the same entity for the IDs to
                // be recorded against the right table.
                var IdsOfBoreholeNEandOhio = context.BoreholeNEandOhioSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfBoreholeNEandOhioAsDeleted(context, IdsOfBoreholeNEandOhio);
            
                context.SdkContext.AddDeletedEntitiesToContextById<BoreholeNEandOhio>(IdsOfBoreholeNEandOhio);
            
                var IdsOfBoreholeNoteText = context.BoreholeNoteTextSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfBoreholeNoteTextAsDeleted(context, IdsOfBoreholeNoteText);
            
                context.SdkContext.AddDeletedEntitiesToContextById<BoreholeNoteText>(IdsOfBoreholeNoteText);
            
                // Offshore rows follow the same pattern. Each set in this method has its own local
                // list, so a list from one block never reaches another block's
                // AddDeletedEntitiesToContextById call.
                var IdsOfBoreholeOffshore = context.BoreholeOffshoreSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfBoreholeOffshoreAsDeleted(context, IdsOfBoreholeOffshore);
            
                context.SdkContext.AddDeletedEntitiesToContextById<BoreholeOffshore>(IdsOfBoreholeOffshore);
            
                var IdsOfBoreholeRemark = context.BoreholeRemarkSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfBoreholeRemarkAsDeleted(context, IdsOfBoreholeRemark);
            
                context.SdkContext.AddDeletedEntitiesToContextById<BoreholeRemark>(IdsOfBoreholeRemark);
            
                // The remaining borehole attribute tables, BoreholeTexas and
                // BoreholeTownshipRange, are queried the same way, one after the other, inside the
                // current slice.
                var IdsOfBoreholeTexas = context.BoreholeTexasSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfBoreholeTexasAsDeleted(context, IdsOfBoreholeTexas);
            
                context.SdkContext.AddDeletedEntitiesToContextById<BoreholeTexas>(IdsOfBoreholeTexas);
            
                var IdsOfBoreholeTownshipRange = context.BoreholeTownshipRangeSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfBoreholeTownshipRangeAsDeleted(context, IdsOfBoreholeTownshipRange);
            
                context.SdkContext.AddDeletedEntitiesToContextById<BoreholeTownshipRange>(IdsOfBoreholeTownshipRange);
            
                var IdsOfBottomLocationEvent = context.BottomLocationEventSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfBottomLocationEventAsDeleted(context, IdsOfBottomLocationEvent);
            
                context.SdkContext.AddDeletedEntitiesToContextById<BottomLocationEvent>(IdsOfBottomLocationEvent);
            
                // The completion tables start here: header, packer, squeeze and tubing. Each is
                // read directly by BoreholeId rather than being reached through CompletionHeader,
                // so a packer or tubing row is picked up even if it is linked to the borehole and
                // nothing else.
                var IdsOfCompletionHeader = context.CompletionHeaderSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfCompletionHeaderAsDeleted(context, IdsOfCompletionHeader);
            
                context.SdkContext.AddDeletedEntitiesToContextById<CompletionHeader>(IdsOfCompletionHeader);
            
                var IdsOfCompletionPacker = context.CompletionPackerSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfCompletionPackerAsDeleted(context, IdsOfCompletionPacker);
            
                context.SdkContext.AddDeletedEntitiesToContextById<CompletionPacker>(IdsOfCompletionPacker);
            
                var IdsOfCompletionSqueeze = context.CompletionSqueezeSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfCompletionSqueezeAsDeleted(context, IdsOfCompletionSqueeze);
            
                context.SdkContext.AddDeletedEntitiesToContextById<CompletionSqueeze>(IdsOfCompletionSqueeze);
            
                var IdsOfCompletionTubing = context.CompletionTubingSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfCompletionTubingAsDeleted(context, IdsOfCompletionTubing);
            
                context.SdkContext.AddDeletedEntitiesToContextById<CompletionTubing>(IdsOfCompletionTubing);
            
                var IdsOfCompositeLogInterval = context.CompositeLogIntervalSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfCompositeLogIntervalAsDeleted(context, IdsOfCompositeLogInterval);
            
                context.SdkContext.AddDeletedEntitiesToContextById<CompositeLogInterval>(IdsOfCompositeLogInterval);
            
                // From here the drilling and log-related tables are handled in turn. Each keeps
                // the same order: query the IDs for the slice, mark that type's children, then add
                // the type's own IDs to the context.
                var IdsOfCoreRecoveryOperation = context.CoreRecoveryOperationSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfCoreRecoveryOperationAsDeleted(context, IdsOfCoreRecoveryOperation);
            
                context.SdkContext.AddDeletedEntitiesToContextById<CoreRecoveryOperation>(IdsOfCoreRecoveryOperation);
            
                var IdsOfDeviationSurvey = context.DeviationSurveySet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfDeviationSurveyAsDeleted(context, IdsOfDeviationSurvey);
            
                context.SdkContext.AddDeletedEntitiesToContextById<DeviationSurvey>(IdsOfDeviationSurvey);
            
                // Casing and liner rows are collected separately. Each set has its own recursive
                // method, so the children of a casing are only reached through
                // MarkChildrenOfDrillCasingAsDeleted and never through the liner call.
                var IdsOfDrillCasing = context.DrillCasingSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfDrillCasingAsDeleted(context, IdsOfDrillCasing);
            
                context.SdkContext.AddDeletedEntitiesToContextById<DrillCasing>(IdsOfDrillCasing);
            
                var IdsOfDrillLiner = context.DrillLinerSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfDrillLinerAsDeleted(context, IdsOfDrillLiner);
            
                context.SdkContext.AddDeletedEntitiesToContextById<DrillLiner>(IdsOfDrillLiner);
            
                var IdsOfDrillLog = context.DrillLogSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfDrillLogAsDeleted(context, IdsOfDrillLog);
            
                context.SdkContext.AddDeletedEntitiesToContextById<DrillLog>(IdsOfDrillLog);
            
                var IdsOfDrillLostCirculation = context.DrillLostCirculationSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfDrillLostCirculationAsDeleted(context, IdsOfDrillLostCirculation);
            
                context.SdkContext.AddDeletedEntitiesToContextById<DrillLostCirculation>(IdsOfDrillLostCirculation);
            
                var IdsOfDrillMudReport = context.DrillMudReportSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfDrillMudReportAsDeleted(context, IdsOfDrillMudReport);
            
                context.SdkContext.AddDeletedEntitiesToContextById<DrillMudReport>(IdsOfDrillMudReport);
            
                var IdsOfDrillObjective = context.DrillObjectiveSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfDrillObjectiveAsDeleted(context, IdsOfDrillObjective);
            
                context.SdkContext.AddDeletedEntitiesToContextById<DrillObjective>(IdsOfDrillObjective);
            
                var IdsOfDrillShow = context.DrillShowSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfDrillShowAsDeleted(context, IdsOfDrillShow);
            
                context.SdkContext.AddDeletedEntitiesToContextById<DrillShow>(IdsOfDrillShow);
            
                // Pick tables such as fault cuts and formation tops are matched on BoreholeId like
                // the others. Only rows that point at a borehole in the current slice are
                // selected.
                var IdsOfFaultCutPick = context.FaultCutPickSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfFaultCutPickAsDeleted(context, IdsOfFaultCutPick);
            
                context.SdkContext.AddDeletedEntitiesToContextById<FaultCutPick>(IdsOfFaultCutPick);
            
                var IdsOfFormationTestHeader = context.FormationTestHeaderSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfFormationTestHeaderAsDeleted(context, IdsOfFormationTestHeader);
            
                context.SdkContext.AddDeletedEntitiesToContextById<FormationTestHeader>(IdsOfFormationTestHeader);
            
                var IdsOfFormationTopPick = context.FormationTopPickSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfFormationTopPickAsDeleted(context, IdsOfFormationTopPick);
            
                context.SdkContext.AddDeletedEntitiesToContextById<FormationTopPick>(IdsOfFormationTopPick);
            
                var IdsOfGeophone = context.GeophoneSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfGeophoneAsDeleted(context, IdsOfGeophone);
            
                context.SdkContext.AddDeletedEntitiesToContextById<Geophone>(IdsOfGeophone);
            
                var IdsOfIntervalRecord = context.IntervalRecordSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfIntervalRecordAsDeleted(context, IdsOfIntervalRecord);
            
                context.SdkContext.AddDeletedEntitiesToContextById<IntervalRecord>(IdsOfIntervalRecord);
            
                // LogData IDs for the slice are gathered here and passed down before LogData
                // itself is recorded. Its children are therefore added to the context ahead of the
                // log rows.
                var IdsOfLogData = context.LogDataSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfLogDataAsDeleted(context, IdsOfLogData);
            
                context.SdkContext.AddDeletedEntitiesToContextById<LogData>(IdsOfLogData);
            
                var IdsOfPickedInterval = context.PickedIntervalSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfPickedIntervalAsDeleted(context, IdsOfPickedInterval);
            
                context.SdkContext.AddDeletedEntitiesToContextById<PickedInterval>(IdsOfPickedInterval);
            
                // The six production tables that follow each get their own query and their own
                // pair of calls. If one of them has no rows for the slice, both calls still run,
                // with an empty list.
                var IdsOfProductionCumulativeCustomized = context.ProductionCumulativeCustomizedSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfProductionCumulativeCustomizedAsDeleted(context, IdsOfProductionCumulativeCustomized);
            
                context.SdkContext.AddDeletedEntitiesToContextById<ProductionCumulativeCustomized>(IdsOfProductionCumulativeCustomized);
            
                var IdsOfProductionCumulativeTotal = context.ProductionCumulativeTotalSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfProductionCumulativeTotalAsDeleted(context, IdsOfProductionCumulativeTotal);
            
                context.SdkContext.AddDeletedEntitiesToContextById<ProductionCumulativeTotal>(IdsOfProductionCumulativeTotal);
            
                var IdsOfProductionDispositionHistory = context.ProductionDispositionHistorySet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfProductionDispositionHistoryAsDeleted(context, IdsOfProductionDispositionHistory);
            
                context.SdkContext.AddDeletedEntitiesToContextById<ProductionDispositionHistory>(IdsOfProductionDispositionHistory);
            
                var IdsOfProductionImportedCumulative = context.ProductionImportedCumulativeSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfProductionImportedCumulativeAsDeleted(context, IdsOfProductionImportedCumulative);
            
                context.SdkContext.AddDeletedEntitiesToContextById<ProductionImportedCumulative>(IdsOfProductionImportedCumulative);
            
                var IdsOfProductionTestHeader = context.ProductionTestHeaderSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfProductionTestHeaderAsDeleted(context, IdsOfProductionTestHeader);
            
                context.SdkContext.AddDeletedEntitiesToContextById<ProductionTestHeader>(IdsOfProductionTestHeader);
            
                var IdsOfProductionVolumeHistory = context.ProductionVolumeHistorySet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfProductionVolumeHistoryAsDeleted(context, IdsOfProductionVolumeHistory);
            
                context.SdkContext.AddDeletedEntitiesToContextById<ProductionVolumeHistory>(IdsOfProductionVolumeHistory);
            
                // Raster log files and synthetics are handled next, still under the same slice,
                // before the tubing and well-plan tables.
                var IdsOfRasterLogFile = context.RasterLogFileSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfRasterLogFileAsDeleted(context, IdsOfRasterLogFile);
            
                context.SdkContext.AddDeletedEntitiesToContextById<RasterLogFile>(IdsOfRasterLogFile);
            
                var IdsOfSynthetic = context.SyntheticSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfSyntheticAsDeleted(context, IdsOfSynthetic);
            
                context.SdkContext.AddDeletedEntitiesToContextById<Synthetic>(IdsOfSynthetic);
            
                var IdsOfTubingEquipment = context.TubingEquipmentSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                MarkChildrenOfTubingEquipmentAsDeleted(context, IdsOfTubingEquipment);
            
                context.SdkContext.AddDeletedEntitiesToContextById<TubingEquipment>(IdsOfTubingEquipment);
            
                // Unlike every other set here, WellPlan rows are matched on their own Id against
                // the borehole IDs and not on a BoreholeId column. A well plan is selected only
                // when its Id equals one of the borehole IDs in the slice. With a slice of 7, 9
                // and 12, only well plans with Id 7, 9 or 12 are returned.
                var IdsOfWellPlan = context.WellPlanSet
                    .WhereIn(t => t.Id, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                // The matched IDs, which are equal to borehole IDs, go to
                // MarkChildrenOfWellPlanAsDeleted. That method resolves the children of those well
                // plans in the same way the other recursive calls do.
                MarkChildrenOfWellPlanAsDeleted(context, IdsOfWellPlan);
            
                // These IDs are recorded under the WellPlan type. Values shared with borehole IDs
                // are told apart only by this type argument.
                context.SdkContext.AddDeletedEntitiesToContextById<WellPlan>(IdsOfWellPlan);
            
                // ZoneInterval is the last child table queried in each pass. It is matched on
                // BoreholeId like the rest.
                var IdsOfZoneInterval = context.ZoneIntervalSet
                    .WhereIn(t => t.BoreholeId, subsetIdsOfBorehole)
                    .Select(t => t.Id)
                    .ToList();
                // Zone interval descendants are handled before the zone intervals themselves,
                // keeping the same order as every earlier block.
                MarkChildrenOfZoneIntervalAsDeleted(context, IdsOfZoneInterval);
            
                // This last call closes the slice, and the loop moves on to the next slice.
                // Nothing further happens in this method after the final slice, and the method
                // returns no value.
                context.SdkContext.AddDeletedEntitiesToContextById<ZoneInterval>(IdsOfZoneInterval);
            }
        }
    }
}
