using GARRALIN.Kingdom.POCO.GEO;

namespace Callemex.Entities.Data {
	using System.Collections.Generic;
	using System.Data.Entity;
	using System.Data.Objects;
	using System.Linq;

	using Callemex.Entities;

	partial class KingdomContextMemory {

		 
			/// <summary>
			/// Get a list of all child Ids for EcoCase.
			/// </summary>
			public List<int> GetChildEcoScenarioIdsForEcoCase(int EcoCaseId) {
				// The first ToList runs the filter and projection against the set and brings the
				// ids into memory, so Distinct then works on plain ints with default integer
				// equality rather than being part of the set query. The result is a new list each
				// call, empty when no child matches the given id, and never null.
				return EcoScenarioSet.Where(p => p.CaseId == EcoCaseId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for EcoTax.
			/// </summary>
			public List<int> GetChildEcoTaxConstraintIdsForEcoTax(int EcoTaxId) {
				// The foreign key on EcoTaxConstraint is TaxId, not EcoTaxId.
				return EcoTaxConstraintSet.Where(p => p.TaxId == EcoTaxId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for FaultCutName.
			/// </summary>
			public List<int> GetChildFaultCutPickIdsForFaultCutName(int FaultCutNameId) {
				return FaultCutPickSet.Where(p => p.FaultCutNameId == FaultCutNameId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for FaultPolylineName.
			/// </summary>
			public List<int> GetChildFaultPolylineIdsForFaultPolylineName(int FaultPolylineNameId) {
				return FaultPolylineSet.Where(p => p.FaultPolylineNameId == FaultPolylineNameId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for FaultPolylineSubSet.
			/// </summary>
			public List<int> GetChildFaultPolylineSubSetSettingIdsForFaultPolylineSubSet(int FaultPolylineSubSetId) {
				// The foreign key on this child is named SubSetId, not FaultPolylineSubSetId.
				return FaultPolylineSubSetSettingSet.Where(p => p.SubSetId == FaultPolylineSubSetId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for Forecast.
			/// </summary>
			public List<int> GetChildForecastSegmentIdsForForecast(int ForecastId) {
				return ForecastSegmentSet.Where(p => p.ForecastId == ForecastId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for FormationTopName.
			/// </summary>
			public List<int> GetChildFormationTopPickIdsForFormationTopName(int FormationTopNameId) {
				return FormationTopPickSet.Where(p => p.FormationTopNameId == FormationTopNameId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for IntervalName.
			/// </summary>
			public List<int> GetChildIntervalAttributeIdsForIntervalName(int IntervalNameId) {
				return IntervalAttributeSet.Where(p => p.IntervalNameId == IntervalNameId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for IntervalName.
			/// </summary>
			public List<int> GetChildIntervalRecordIdsForIntervalName(int IntervalNameId) {
				return IntervalRecordSet.Where(p => p.IntervalNameId == IntervalNameId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for IntervalRecord.
			/// </summary>
			public List<int> GetChildIntervalDateTimeValueIdsForIntervalRecord(int IntervalRecordId) {
				return IntervalDateTimeValueSet.Where(p => p.IntervalRecordId == IntervalRecordId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for IntervalRecord.
			/// </summary>
			public List<int> GetChildIntervalNumericValueIdsForIntervalRecord(int IntervalRecordId) {
				return IntervalNumericValueSet.Where(p => p.IntervalRecordId == IntervalRecordId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for IntervalRecord.
			/// </summary>
			public List<int> GetChildIntervalTextValueIdsForIntervalRecord(int IntervalRecordId) {
				return IntervalTextValueSet.Where(p => p.IntervalRecordId == IntervalRecordId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for IntervalRecord.
			/// </summary>
			public List<int> GetChildIntervalTimeValueIdsForIntervalRecord(int IntervalRecordId) {
				return IntervalTimeValueSet.Where(p => p.IntervalRecordId == IntervalRecordId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for IntervalRecord.
			/// </summary>
			public List<int> GetChildTIntervalDateTimeValueIdsForIntervalRecord(int IntervalRecordId) {
				// This reads from TIntervalDateTimeValueSet, not IntervalDateTimeValueSet, even
				// though it is keyed by the same IntervalRecordId. Callers that need both kinds of
				// values have to call both methods.
				return TIntervalDateTimeValueSet.Where(p => p.IntervalRecordId == IntervalRecordId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for PickedIntervalName.
			/// </summary>
			public List<int> GetChildPickedIntervalIdsForPickedIntervalName(int PickedIntervalNameId) {
				return PickedIntervalSet.Where(p => p.PickedIntervalNameId == PickedIntervalNameId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for ControlPointSet3D.
			/// </summary>
			public List<int> GetChildPointSetAttributesIdsForControlPointSet3D(int ControlPointSet3DId) {
				return PointSetAttributesSet.Where(p => p.ControlPointSet3DId == ControlPointSet3DId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for ProductionCumulativeActivityType.
			/// </summary>
			public List<int> GetChildProductionCumulativeCustomizedIdsForProductionCumulativeActivityType(int ProductionCumulativeActivityTypeId) {
				return ProductionCumulativeCustomizedSet.Where(p => p.ProductionCumulativeActivityTypeId == ProductionCumulativeActivityTypeId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for RasterLogSection.
			/// </summary>
			public List<int> GetChildRasterLogDepthCalibrationIdsForRasterLogSection(int RasterLogSectionId) {
				return RasterLogDepthCalibrationSet.Where(p => p.RasterLogSectionId == RasterLogSectionId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for RasterLogSection.
			/// </summary>
			public List<int> GetChildRasterLogTrackIdsForRasterLogSection(int RasterLogSectionId) {
				return RasterLogTrackSet.Where(p => p.RasterLogSectionId == RasterLogSectionId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for RasterLogFile.
			/// </summary>
			public List<int> GetChildRasterLogSectionIdsForRasterLogFile(int RasterLogFileId) {
				// Sections belong to a file, and tracks and depth calibrations belong to a
				// section. To go from a file down to its tracks, call this method first and then
				// one of the section lookups for each id it returns.
				return RasterLogSectionSet.Where(p => p.RasterLogFileId == RasterLogFileId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for RuleFeature.
			/// </summary>
			public List<int> GetChildRuleElementIdsForRuleFeature(int RuleFeatureId) {
				return RuleElementSet.Where(p => p.RuleFeatureId == RuleFeatureId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for RuleFeature.
			/// </summary>
			public List<int> GetChildRuleLineSettingIdsForRuleFeature(int RuleFeatureId) {
				// The filter compares the child's own Id with the passed id, so at most one
				// distinct id can come back, and only when the numbers match. For example, passing
				// 12 returns [12] if RuleLineSettingSet holds a row with Id 12, and [] otherwise.
				return RuleLineSettingSet.Where(p => p.Id == RuleFeatureId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for RuleFeature.
			/// </summary>
			public List<int> GetChildRulePatternSettingIdsForRuleFeature(int RuleFeatureId) {
				// This matches on the child's own Id against the passed id, in the same way as the
				// RuleLineSetting lookup, so the list holds at most one element.
				return RulePatternSettingSet.Where(p => p.Id == RuleFeatureId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for RuleFeature.
			/// </summary>
			public List<int> GetChildRuleSymbolSettingIdsForRuleFeature(int RuleFeatureId) {
				// This matches on the child's own Id against the passed id, so the list holds at
				// most one element.
				return RuleSymbolSettingSet.Where(p => p.Id == RuleFeatureId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for RuleFeature.
			/// </summary>
			public List<int> GetChildRuleTextSettingIdsForRuleFeature(int RuleFeatureId) {
				// This matches on the child's own Id against the passed id, so the list holds at
				// most one element.
				return RuleTextSettingSet.Where(p => p.Id == RuleFeatureId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for Survey.
			/// </summary>
			public List<int> GetChildSeismicData1IdsForSurvey(int SurveyId) {
				// A survey has several child kinds, each behind its own method: SeismicData1,
				// SurveyData2D, SurveyData3D, SurveyDetails and SurveyDetails2. Collecting every
				// child of a survey means calling all of them.
				return SeismicData1Set.Where(p => p.SurveyId == SurveyId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for Survey.
			/// </summary>
			public List<int> GetChildSurveyData2DIdsForSurvey(int SurveyId) {
				return SurveyData2DSet.Where(p => p.SurveyId == SurveyId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for Survey.
			/// </summary>
			public List<int> GetChildSurveyData3DIdsForSurvey(int SurveyId) {
				return SurveyData3DSet.Where(p => p.SurveyId == SurveyId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for Survey.
			/// </summary>
			public List<int> GetChildSurveyDetailsIdsForSurvey(int SurveyId) {
				return SurveyDetailsSet.Where(p => p.SurveyId == SurveyId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for Survey.
			/// </summary>
			public List<int> GetChildSurveyDetails2IdsForSurvey(int SurveyId) {
				return SurveyDetails2Set.Where(p => p.SurveyId == SurveyId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for SeismicData1.
			/// </summary>
			public List<int> GetChildSeismicData2IdsForSeismicData1(int SeismicData1Id) {
				// SeismicData2, SeismicData3 and SeismicData4 each hang off SeismicData1 by
				// SeismicData1Id. Only the direct children of one SeismicData1 row are returned
				// here, and nothing further down.
				return SeismicData2Set.Where(p => p.SeismicData1Id == SeismicData1Id).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for SeismicData1.
			/// </summary>
			public List<int> GetChildSeismicData3IdsForSeismicData1(int SeismicData1Id) {
				return SeismicData3Set.Where(p => p.SeismicData1Id == SeismicData1Id).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for SeismicData1.
			/// </summary>
			public List<int> GetChildSeismicData4IdsForSeismicData1(int SeismicData1Id) {
				return SeismicData4Set.Where(p => p.SeismicData1Id == SeismicData1Id).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for SeismicLine2D.
			/// </summary>
			public List<int> GetChildSeismicData2DIdsForSeismicLine2D(int SeismicLine2DId) {
				// The child is matched through its SurveyId field against the passed SeismicLine2D
				// id, so the two must share one id space for a row to be found.
				return SeismicData2DSet.Where(p => p.SurveyId == SeismicLine2DId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for SeismicSurvey3D.
			/// </summary>
			public List<int> GetChildSeismicData3DIdsForSeismicSurvey3D(int SeismicSurvey3DId) {
				// The child is matched through its SurveyId field against the passed
				// SeismicSurvey3D id.
				return SeismicData3DSet.Where(p => p.SurveyId == SeismicSurvey3DId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for Namespace.
			/// </summary>
			public List<int> GetChildSharedNameIdsForNamespace(int NamespaceId) {
				return SharedNameSet.Where(p => p.NamespaceId == NamespaceId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for TestSurfacePressure.
			/// </summary>
			public List<int> GetChildTestAofIdsForTestSurfacePressure(int TestSurfacePressureId) {
				return TestAofSet.Where(p => p.TestSurfacePressureId == TestSurfacePressureId).Select(p => p.Id).ToList().Distinct().ToList();
			}					 
			/// <summary>
			/// Get a list of all child Ids for TestAof.
			/// </summary>
			public List<int> GetChildTestAof4PointIdsForTestAof(int TestAofId) {
				// TestAof4Point rows belong to a TestAof, which in turn belongs to a
				// TestSurfacePressure. To reach these rows from a pressure id, first take the ids
				// from the TestAof lookup and then pass each one here.
				return TestAof4PointSet.Where(p => p.TestAofId == TestAofId).Select(p => p.Id).ToList().Distinct().ToList();
			}					
	}
}
