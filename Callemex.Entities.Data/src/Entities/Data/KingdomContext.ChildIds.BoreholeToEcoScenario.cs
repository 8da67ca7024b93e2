/*
 * Gives KingdomContext lookups that take one parent record's id and return the ids of the rows in
 * one child entity set whose key column equals it. Each method filters the set, projects the Id
 * column, runs the query with ToList, removes duplicates in memory with Distinct, and builds the
 * list returned. The methods share only the context's entity sets and keep no cache, so every call
 * queries the store again. Walking deeper levels of a hierarchy takes one call per level and per
 * parent id.
 */
namespace Callemex.Entities.Data
{
    using System;
    using System.Linq;
    using Callemex.Data;
    using Callemex.Data.Objects;

    internal partial class KingdomContext : System.Data.Objects.ObjectContext, ICallemexSelfTrackingContext, IKingdomContext, Callemex.Data.Objects.IObjectContext, System.IDisposable, Callemex.Entities.Files.IFileContext, ICurrentAuthor
    {
        /// <summary>
        /// Returns the ids of ProductionDispositionHistory rows whose BoreholeId equals the
        /// argument. With no match the result is an empty list, not null. The lambda captures the
        /// parameter, so LINQ to Entities sends its value as a query parameter.
        /// </summary>
        public System.Collections.Generic.List<System.Int32> GetChildProductionDispositionHistoryIdsForBorehole(System.Int32 BoreholeId)
        {
            // The first ToList runs the query. Distinct after it is LINQ to Objects, so duplicates
            // are removed in memory and the first occurrence keeps its place: ids 7, 3, 7 come
            // back as 7, 3. There is no OrderBy, so the list keeps the order the store returns.
            return this.ProductionDispositionHistorySet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        public System.Collections.Generic.List<System.Int32> GetChildProductionImportedCumulativeIdsForBorehole(System.Int32 BoreholeId)
        {
            return this.ProductionImportedCumulativeSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        /// <summary>
        /// Returns only the header ids. Rows that hang below each header are not gathered here.
        /// </summary>
        public System.Collections.Generic.List<System.Int32> GetChildProductionTestHeaderIdsForBorehole(System.Int32 BoreholeId)
        {
            return this.ProductionTestHeaderSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        public System.Collections.Generic.List<System.Int32> GetChildProductionVolumeHistoryIdsForBorehole(System.Int32 BoreholeId)
        {
            return this.ProductionVolumeHistorySet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        /// <summary>
        /// The same borehole id can appear in several of these lookups. Each one queries its own
        /// set, so collecting every kind of child of a borehole takes one round trip per method.
        /// </summary>
        public System.Collections.Generic.List<System.Int32> GetChildRasterLogFileIdsForBorehole(System.Int32 BoreholeId)
        {
            return this.RasterLogFileSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        public System.Collections.Generic.List<System.Int32> GetChildSyntheticIdsForBorehole(System.Int32 BoreholeId)
        {
            return this.SyntheticSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        public System.Collections.Generic.List<System.Int32> GetChildTubingEquipmentIdsForBorehole(System.Int32 BoreholeId)
        {
            return this.TubingEquipmentSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        public System.Collections.Generic.List<System.Int32> GetChildWellPlanIdsForBorehole(System.Int32 BoreholeId)
        {
            return this.WellPlanSet.Where(p => p.Id == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        public System.Collections.Generic.List<System.Int32> GetChildZoneIntervalIdsForBorehole(System.Int32 BoreholeId)
        {
            return this.ZoneIntervalSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        /// <summary>
        /// The parent here is a deviation survey, and rows are matched on DeviationSurveyId.
        /// </summary>
        public System.Collections.Generic.List<System.Int32> GetChildActiveDeviationIdsForDeviationSurvey(System.Int32 DeviationSurveyId)
        {
            return this.ActiveDeviationSet.Where(p => p.DeviationSurveyId == DeviationSurveyId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        /// <summary>
        /// Returns only direct children of the well. Ids of rows under those boreholes, such as
        /// zone intervals, are not included. Reaching them means calling a borehole lookup such as
        /// GetChildZoneIntervalIdsForBorehole once for each id returned here.
        /// </summary>
        public System.Collections.Generic.List<System.Int32> GetChildBoreholeIdsForWell(System.Int32 WellId)
        {
            return this.BoreholeSet.Where(p => p.WellId == WellId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        /// <summary>
        /// The well lookups from here on each use the same WellId filter against a different set.
        /// One well can have ids in several of them, and each list is built independently.
        /// </summary>
        public System.Collections.Generic.List<System.Int32> GetChildWellFootageIdsForWell(System.Int32 WellId)
        {
            return this.WellFootageSet.Where(p => p.WellId == WellId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        public System.Collections.Generic.List<System.Int32> GetChildWellNEandOhioIdsForWell(System.Int32 WellId)
        {
            return this.WellNEandOhioSet.Where(p => p.WellId == WellId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        public System.Collections.Generic.List<System.Int32> GetChildWellOffshoreIdsForWell(System.Int32 WellId)
        {
            return this.WellOffshoreSet.Where(p => p.WellId == WellId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        public System.Collections.Generic.List<System.Int32> GetChildWellTexasIdsForWell(System.Int32 WellId)
        {
            return this.WellTexasSet.Where(p => p.WellId == WellId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        public System.Collections.Generic.List<System.Int32> GetChildWellTownshipRangeIdsForWell(System.Int32 WellId)
        {
            return this.WellTownshipRangeSet.Where(p => p.WellId == WellId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        /// <summary>
        /// Matches BoreholeNoteText rows on BoreholeNoteAttributeId. An attribute with no text rows
        /// yields an empty list.
        /// </summary>
        public System.Collections.Generic.List<System.Int32> GetChildBoreholeNoteTextIdsForBoreholeNoteAttribute(System.Int32 BoreholeNoteAttributeId)
        {
            return this.BoreholeNoteTextSet.Where(p => p.BoreholeNoteAttributeId == BoreholeNoteAttributeId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        /// <summary>
        /// The rows are matched on the BHECompGenId column, which this method compares with the
        /// completion header id passed in.
        /// </summary>
        public System.Collections.Generic.List<System.Int32> GetChildCompletionPerfIdsForCompletionHeader(System.Int32 CompletionHeaderId)
        {
            return this.CompletionPerfSet.Where(p => p.BHECompGenId == CompletionHeaderId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        /// <summary>
        /// Unlike the perforation lookup above, this one matches on a column named
        /// CompletionHeaderId.
        /// </summary>
        public System.Collections.Generic.List<System.Int32> GetChildCompletionTreatmentIdsForCompletionHeader(System.Int32 CompletionHeaderId)
        {
            return this.CompletionTreatmentSet.Where(p => p.CompletionHeaderId == CompletionHeaderId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        /// <summary>
        /// First step of a two-level walk from a composite log name. Pass each attribute id
        /// returned here to GetChildCompositeLogIntervalIdsForCompositeLogAttribute to reach the
        /// intervals.
        /// </summary>
        public System.Collections.Generic.List<System.Int32> GetChildCompositeLogAttributeIdsForCompositeLogName(System.Int32 CompositeLogNameId)
        {
            return this.CompositeLogAttributeSet.Where(p => p.CompositeLogNameId == CompositeLogNameId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        public System.Collections.Generic.List<System.Int32> GetChildCompositeLogIntervalIdsForCompositeLogAttribute(System.Int32 CompositeLogAttributeId)
        {
            return this.CompositeLogIntervalSet.Where(p => p.CompositeLogAttributeId == CompositeLogAttributeId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        /// <summary>
        /// A core recovery operation has two kinds of children here: analyses and descriptions.
        /// Analyses lead on through GetChildCoreSampleAnalysisIdsForCoreAnalysis, and descriptions
        /// lead on through GetChildCoreFormationIdsForCoreDescription.
        /// </summary>
        public System.Collections.Generic.List<System.Int32> GetChildCoreAnalysisIdsForCoreRecoveryOperation(System.Int32 CoreRecoveryOperationId)
        {
            return this.CoreAnalysisSet.Where(p => p.CoreRecoveryOperationId == CoreRecoveryOperationId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        public System.Collections.Generic.List<System.Int32> GetChildCoreDescriptionIdsForCoreRecoveryOperation(System.Int32 CoreRecoveryOperationId)
        {
            return this.CoreDescriptionSet.Where(p => p.CoreRecoveryOperationId == CoreRecoveryOperationId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        public System.Collections.Generic.List<System.Int32> GetChildCoreFormationIdsForCoreDescription(System.Int32 CoreDescriptionId)
        {
            return this.CoreFormationSet.Where(p => p.CoreDescriptionId == CoreDescriptionId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        /// <summary>
        /// Second level under CoreAnalysis. Its results feed
        /// GetChildCoreSampleDescriptionIdsForCoreSampleAnalysis.
        /// </summary>
        public System.Collections.Generic.List<System.Int32> GetChildCoreSampleAnalysisIdsForCoreAnalysis(System.Int32 CoreAnalysisId)
        {
            return this.CoreSampleAnalysisSet.Where(p => p.CoreAnalysisId == CoreAnalysisId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        /// <summary>
        /// Deepest core lookup here, keyed on CoreSampleAnalysisId. No lookup in this class goes
        /// further below it.
        /// </summary>
        public System.Collections.Generic.List<System.Int32> GetChildCoreSampleDescriptionIdsForCoreSampleAnalysis(System.Int32 CoreSampleAnalysisId)
        {
            return this.CoreSampleDescriptionSet.Where(p => p.CoreSampleAnalysisId == CoreSampleAnalysisId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        /// <summary>
        /// Matches DatumShiftDetail rows on DatumShiftId.
        /// </summary>
        public System.Collections.Generic.List<System.Int32> GetChildDatumShiftDetailIdsForDatumShift(System.Int32 DatumShiftId)
        {
            return this.DatumShiftDetailSet.Where(p => p.DatumShiftId == DatumShiftId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        /// <summary>
        /// DisplayAttributeSet is queried here by IntervalRuleGroupId and again below by
        /// IntervalAttributeId. A display attribute row that carries both keys can appear in the
        /// results of both methods.
        /// </summary>
        public System.Collections.Generic.List<System.Int32> GetChildDisplayAttributeIdsForIntervalRuleGroup(System.Int32 IntervalRuleGroupId)
        {
            return this.DisplayAttributeSet.Where(p => p.IntervalRuleGroupId == IntervalRuleGroupId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        /// <summary>
        /// Uses the same rule group key as the display attribute lookup above, but runs against
        /// RuleFeatureSet.
        /// </summary>
        public System.Collections.Generic.List<System.Int32> GetChildRuleFeatureIdsForIntervalRuleGroup(System.Int32 IntervalRuleGroupId)
        {
            return this.RuleFeatureSet.Where(p => p.IntervalRuleGroupId == IntervalRuleGroupId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        /// <summary>
        /// Second DisplayAttributeSet lookup. It filters on IntervalAttributeId instead of
        /// IntervalRuleGroupId.
        /// </summary>
        public System.Collections.Generic.List<System.Int32> GetChildDisplayAttributeIdsForIntervalAttribute(System.Int32 IntervalAttributeId)
        {
            return this.DisplayAttributeSet.Where(p => p.IntervalAttributeId == IntervalAttributeId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        /// <summary>
        /// Values of an interval attribute are spread over separate sets, one for each kind of
        /// value. Gathering every value id for an attribute means calling each of the value lookups
        /// from here through GetChildTIntervalDateTimeValueIdsForIntervalAttribute.
        /// </summary>
        public System.Collections.Generic.List<System.Int32> GetChildIntervalDateTimeValueIdsForIntervalAttribute(System.Int32 IntervalAttributeId)
        {
            return this.IntervalDateTimeValueSet.Where(p => p.IntervalAttributeId == IntervalAttributeId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        public System.Collections.Generic.List<System.Int32> GetChildIntervalNumericValueIdsForIntervalAttribute(System.Int32 IntervalAttributeId)
        {
            return this.IntervalNumericValueSet.Where(p => p.IntervalAttributeId == IntervalAttributeId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        public System.Collections.Generic.List<System.Int32> GetChildIntervalTextValueIdsForIntervalAttribute(System.Int32 IntervalAttributeId)
        {
            return this.IntervalTextValueSet.Where(p => p.IntervalAttributeId == IntervalAttributeId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        public System.Collections.Generic.List<System.Int32> GetChildIntervalTimeValueIdsForIntervalAttribute(System.Int32 IntervalAttributeId)
        {
            return this.IntervalTimeValueSet.Where(p => p.IntervalAttributeId == IntervalAttributeId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        /// <summary>
        /// Queries TIntervalDateTimeValueSet, which is a separate set from
        /// IntervalDateTimeValueSet. The two lists are not merged.
        /// </summary>
        public System.Collections.Generic.List<System.Int32> GetChildTIntervalDateTimeValueIdsForIntervalAttribute(System.Int32 IntervalAttributeId)
        {
            return this.TIntervalDateTimeValueSet.Where(p => p.IntervalAttributeId == IntervalAttributeId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        /// <summary>
        /// The parameter is named for the scenario, but it is matched against the ScenarioId column
        /// on each economics set.
        /// </summary>
        public System.Collections.Generic.List<System.Int32> GetChildEcoCapexIdsForEcoScenario(System.Int32 EcoScenarioId)
        {
            return this.EcoCapexSet.Where(p => p.ScenarioId == EcoScenarioId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        public System.Collections.Generic.List<System.Int32> GetChildEcoOpexIdsForEcoScenario(System.Int32 EcoScenarioId)
        {
            return this.EcoOpexSet.Where(p => p.ScenarioId == EcoScenarioId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        /// <summary>
        /// Last of the three scenario lookups. Capex, opex and product interest ids each come from
        /// their own query, so they come back as separate lists.
        /// </summary>
        public System.Collections.Generic.List<System.Int32> GetChildEcoProductInterestIdsForEcoScenario(System.Int32 EcoScenarioId)
        {
            return this.EcoProductInterestSet.Where(p => p.ScenarioId == EcoScenarioId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    }
}
