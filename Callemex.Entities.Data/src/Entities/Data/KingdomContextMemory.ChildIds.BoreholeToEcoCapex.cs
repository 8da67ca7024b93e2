#pragma warning disable 1591

namespace Callemex.Entities.Data
{
    using System.Data.Entity;
	using System.Collections.Generic;
	using System.Data.Objects;
	using System.Linq;
	using Callemex.Data.Objects;
	using Callemex.Data.MySql;
	using Callemex.Service.MySql;
	using Callemex.Entities;

    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    internal partial class KingdomContextMemory : MemoryObjectContext, IKingdomContext
    {
		#region Query Entities
		/// <summary>
		/// Keeps tubing equipment rows whose BoreholeId equals the argument and returns their Id
		/// values. A borehole with no tubing equipment, or an id that matches nothing, gives an
		/// empty list rather than null.
		/// </summary>
		public List<int> GetChildTubingEquipmentIdsForBorehole(int BoreholeId)
		{
			// The first ToList runs the filter and projection once. Distinct then works on that
			// list in memory and keeps the first occurrence of each id in source order, so rows
			// with ids 3, 5, 3 for borehole 7 come back as [3, 5]. The last ToList hands the
			// caller a new list.
			return TubingEquipmentSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildWellPlanIdsForBorehole(int BoreholeId)
		{
			return WellPlanSet.Where(p => p.Id == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		/// <summary>
		/// Uses the same BoreholeId key as the tubing lookup, so one borehole id serves both
		/// queries.
		/// </summary>
		public List<int> GetChildZoneIntervalIdsForBorehole(int BoreholeId)
		{
			return ZoneIntervalSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildActiveDeviationIdsForDeviationSurvey(int DeviationSurveyId)
		{
			return ActiveDeviationSet.Where(p => p.DeviationSurveyId == DeviationSurveyId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		/// <summary>
		/// The well lookups from here through WellTownshipRange all filter on WellId, but each
		/// reads its own set. A caller who needs every kind of child of a well has to call each
		/// method and merge the results itself.
		/// </summary>
		public List<int> GetChildBoreholeIdsForWell(int WellId)
		{
			return BoreholeSet.Where(p => p.WellId == WellId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildWellFootageIdsForWell(int WellId)
		{
			return WellFootageSet.Where(p => p.WellId == WellId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildWellNEandOhioIdsForWell(int WellId)
		{
			return WellNEandOhioSet.Where(p => p.WellId == WellId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildWellOffshoreIdsForWell(int WellId)
		{
			return WellOffshoreSet.Where(p => p.WellId == WellId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildWellTexasIdsForWell(int WellId)
		{
			return WellTexasSet.Where(p => p.WellId == WellId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildWellTownshipRangeIdsForWell(int WellId)
		{
			return WellTownshipRangeSet.Where(p => p.WellId == WellId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildBoreholeNoteTextIdsForBoreholeNoteAttribute(int BoreholeNoteAttributeId)
		{
			return BoreholeNoteTextSet.Where(p => p.BoreholeNoteAttributeId == BoreholeNoteAttributeId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		/// <summary>
		/// Perforation rows are matched by comparing their BHECompGenId with the completion header
		/// id passed in. The treatment lookup below uses CompletionHeaderId instead.
		/// </summary>
		public List<int> GetChildCompletionPerfIdsForCompletionHeader(int CompletionHeaderId)
		{
			return CompletionPerfSet.Where(p => p.BHECompGenId == CompletionHeaderId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildCompletionTreatmentIdsForCompletionHeader(int CompletionHeaderId)
		{
			return CompletionTreatmentSet.Where(p => p.CompletionHeaderId == CompletionHeaderId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildCompositeLogAttributeIdsForCompositeLogName(int CompositeLogNameId)
		{
			return CompositeLogAttributeSet.Where(p => p.CompositeLogNameId == CompositeLogNameId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		/// <summary>
		/// Fed with ids from GetChildCompositeLogAttributeIdsForCompositeLogName, this reaches the
		/// second level of the chain from composite log name to attribute to interval.
		/// </summary>
		public List<int> GetChildCompositeLogIntervalIdsForCompositeLogAttribute(int CompositeLogAttributeId)
		{
			return CompositeLogIntervalSet.Where(p => p.CompositeLogAttributeId == CompositeLogAttributeId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		/// <summary>
		/// Core data forms two chains from a recovery operation. One runs through analysis to
		/// sample analysis to sample description; the other runs through description to formation.
		/// Walking either chain takes one call per level, each using ids from the level before.
		/// </summary>
		public List<int> GetChildCoreAnalysisIdsForCoreRecoveryOperation(int CoreRecoveryOperationId)
		{
			return CoreAnalysisSet.Where(p => p.CoreRecoveryOperationId == CoreRecoveryOperationId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildCoreDescriptionIdsForCoreRecoveryOperation(int CoreRecoveryOperationId)
		{
			return CoreDescriptionSet.Where(p => p.CoreRecoveryOperationId == CoreRecoveryOperationId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildCoreFormationIdsForCoreDescription(int CoreDescriptionId)
		{
			return CoreFormationSet.Where(p => p.CoreDescriptionId == CoreDescriptionId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildCoreSampleAnalysisIdsForCoreAnalysis(int CoreAnalysisId)
		{
			return CoreSampleAnalysisSet.Where(p => p.CoreAnalysisId == CoreAnalysisId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildCoreSampleDescriptionIdsForCoreSampleAnalysis(int CoreSampleAnalysisId)
		{
			return CoreSampleDescriptionSet.Where(p => p.CoreSampleAnalysisId == CoreSampleAnalysisId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildDatumShiftDetailIdsForDatumShift(int DatumShiftId)
		{
			return DatumShiftDetailSet.Where(p => p.DatumShiftId == DatumShiftId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		/// <summary>
		/// DisplayAttributeSet is also queried by IntervalAttributeId further down. A display
		/// attribute row that carries both keys can therefore appear in the results of both
		/// methods.
		/// </summary>
		public List<int> GetChildDisplayAttributeIdsForIntervalRuleGroup(int IntervalRuleGroupId)
		{
			return DisplayAttributeSet.Where(p => p.IntervalRuleGroupId == IntervalRuleGroupId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildRuleFeatureIdsForIntervalRuleGroup(int IntervalRuleGroupId)
		{
			return RuleFeatureSet.Where(p => p.IntervalRuleGroupId == IntervalRuleGroupId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildDisplayAttributeIdsForIntervalAttribute(int IntervalAttributeId)
		{
			return DisplayAttributeSet.Where(p => p.IntervalAttributeId == IntervalAttributeId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		/// <summary>
		/// Each value kind has its own set, and every one of them is filtered on
		/// IntervalAttributeId. Collecting all values of one attribute therefore takes one call per
		/// kind, including the separate TIntervalDateTimeValue set below.
		/// </summary>
		public List<int> GetChildIntervalDateTimeValueIdsForIntervalAttribute(int IntervalAttributeId)
		{
			return IntervalDateTimeValueSet.Where(p => p.IntervalAttributeId == IntervalAttributeId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildIntervalNumericValueIdsForIntervalAttribute(int IntervalAttributeId)
		{
			return IntervalNumericValueSet.Where(p => p.IntervalAttributeId == IntervalAttributeId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildIntervalTextValueIdsForIntervalAttribute(int IntervalAttributeId)
		{
			return IntervalTextValueSet.Where(p => p.IntervalAttributeId == IntervalAttributeId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildIntervalTimeValueIdsForIntervalAttribute(int IntervalAttributeId)
		{
			return IntervalTimeValueSet.Where(p => p.IntervalAttributeId == IntervalAttributeId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildTIntervalDateTimeValueIdsForIntervalAttribute(int IntervalAttributeId)
		{
			return TIntervalDateTimeValueSet.Where(p => p.IntervalAttributeId == IntervalAttributeId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		/// <summary>
		/// The scenario lookups filter on ScenarioId, and the EcoScenarioId argument is compared
		/// directly with that field.
		/// </summary>
		public List<int> GetChildEcoCapexIdsForEcoScenario(int EcoScenarioId)
		{
			return EcoCapexSet.Where(p => p.ScenarioId == EcoScenarioId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildEcoOpexIdsForEcoScenario(int EcoScenarioId)
		{
			return EcoOpexSet.Where(p => p.ScenarioId == EcoScenarioId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildEcoProductInterestIdsForEcoScenario(int EcoScenarioId)
		{
			return EcoProductInterestSet.Where(p => p.ScenarioId == EcoScenarioId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildEcoProductPriceIdsForEcoScenario(int EcoScenarioId)
		{
			return EcoProductPriceSet.Where(p => p.ScenarioId == EcoScenarioId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildEcoProductProductionIdsForEcoScenario(int EcoScenarioId)
		{
			return EcoProductProductionSet.Where(p => p.ScenarioId == EcoScenarioId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildEcoScenarioResultIdsForEcoScenario(int EcoScenarioId)
		{
			return EcoScenarioResultSet.Where(p => p.ScenarioId == EcoScenarioId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		public List<int> GetChildEcoTaxIdsForEcoScenario(int EcoScenarioId)
		{
			return EcoTaxSet.Where(p => p.ScenarioId == EcoScenarioId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		/// <summary>
		/// Amortization and depreciation rows hang off a capex row through CapexId. Ids returned by
		/// GetChildEcoCapexIdsForEcoScenario can be passed here to reach the second level under a
		/// scenario.
		/// </summary>
		public List<int> GetChildEcoCapexAmortizeIdsForEcoCapex(int EcoCapexId)
		{
			return EcoCapexAmortizeSet.Where(p => p.CapexId == EcoCapexId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		/// <summary>
		/// Follows the same CapexId match as the amortize lookup, so a capex with neither kind of
		/// row gives two empty lists.
		/// </summary>
		public List<int> GetChildEcoCapexDepreciateIdsForEcoCapex(int EcoCapexId)
		{
			return EcoCapexDepreciateSet.Where(p => p.CapexId == EcoCapexId).Select(p => p.Id).ToList().Distinct().ToList();
		}
		#endregion
    }
}

#pragma warning restore 1591
