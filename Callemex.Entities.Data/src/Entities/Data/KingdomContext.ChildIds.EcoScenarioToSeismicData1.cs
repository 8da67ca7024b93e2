#pragma warning disable 1591

using System.Linq;
using Callemex.Data;
using Callemex.Data.Objects;

namespace Callemex.Entities.Data
{
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    internal partial class KingdomContext : System.Data.Objects.ObjectContext, ICallemexSelfTrackingContext, IKingdomContext, Callemex.Data.Objects.IObjectContext, System.IDisposable, Callemex.Entities.Files.IFileContext, ICurrentAuthor
    {
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="EcoScenarioId">helper key</param>
        public System.Collections.Generic.List<int> GetChildEcoProductPriceIdsForEcoScenario(int EcoScenarioId)
        {
            return EcoProductPriceSet.Where(p => p.ScenarioId == EcoScenarioId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="EcoScenarioId">helper key</param>
        public System.Collections.Generic.List<int> GetChildEcoProductProductionIdsForEcoScenario(int EcoScenarioId)
        {
            return EcoProductProductionSet.Where(p => p.ScenarioId == EcoScenarioId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="EcoScenarioId">helper key</param>
        public System.Collections.Generic.List<int> GetChildEcoScenarioResultIdsForEcoScenario(int EcoScenarioId)
        {
            return EcoScenarioResultSet.Where(p => p.ScenarioId == EcoScenarioId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="EcoScenarioId">helper key</param>
        public System.Collections.Generic.List<int> GetChildEcoTaxIdsForEcoScenario(int EcoScenarioId)
        {
            return EcoTaxSet.Where(p => p.ScenarioId == EcoScenarioId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="EcoCapexId">helper key</param>
        public System.Collections.Generic.List<int> GetChildEcoCapexAmortizeIdsForEcoCapex(int EcoCapexId)
        {
            return EcoCapexAmortizeSet.Where(p => p.CapexId == EcoCapexId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="EcoCapexId">helper key</param>
        public System.Collections.Generic.List<int> GetChildEcoCapexDepreciateIdsForEcoCapex(int EcoCapexId)
        {
            return EcoCapexDepreciateSet.Where(p => p.CapexId == EcoCapexId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="EcoCaseId">helper key</param>
        public System.Collections.Generic.List<int> GetChildEcoScenarioIdsForEcoCase(int EcoCaseId)
        {
            return EcoScenarioSet.Where(p => p.CaseId == EcoCaseId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="EcoTaxId">helper key</param>
        public System.Collections.Generic.List<int> GetChildEcoTaxConstraintIdsForEcoTax(int EcoTaxId)
        {
            return EcoTaxConstraintSet.Where(p => p.TaxId == EcoTaxId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="FaultCutNameId">helper key</param>
        public System.Collections.Generic.List<int> GetChildFaultCutPickIdsForFaultCutName(int FaultCutNameId)
        {
            return FaultCutPickSet.Where(p => p.FaultCutNameId == FaultCutNameId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="FaultPolylineNameId">helper key</param>
        public System.Collections.Generic.List<int> GetChildFaultPolylineIdsForFaultPolylineName(int FaultPolylineNameId)
        {
            return FaultPolylineSet.Where(p => p.FaultPolylineNameId == FaultPolylineNameId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="FaultPolylineSubSetId">helper key</param>
        public System.Collections.Generic.List<int> GetChildFaultPolylineSubSetSettingIdsForFaultPolylineSubSet(int FaultPolylineSubSetId)
        {
            return FaultPolylineSubSetSettingSet.Where(p => p.SubSetId == FaultPolylineSubSetId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="ForecastId">helper key</param>
        public System.Collections.Generic.List<int> GetChildForecastSegmentIdsForForecast(int ForecastId)
        {
            return ForecastSegmentSet.Where(p => p.ForecastId == ForecastId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="FormationTopNameId">helper key</param>
        public System.Collections.Generic.List<int> GetChildFormationTopPickIdsForFormationTopName(int FormationTopNameId)
        {
            return FormationTopPickSet.Where(p => p.FormationTopNameId == FormationTopNameId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="IntervalNameId">helper key</param>
        public System.Collections.Generic.List<int> GetChildIntervalAttributeIdsForIntervalName(int IntervalNameId)
        {
            return IntervalAttributeSet.Where(p => p.IntervalNameId == IntervalNameId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="IntervalNameId">helper key</param>
        public System.Collections.Generic.List<int> GetChildIntervalRecordIdsForIntervalName(int IntervalNameId)
        {
            return IntervalRecordSet.Where(p => p.IntervalNameId == IntervalNameId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="IntervalRecordId">helper key</param>
        public System.Collections.Generic.List<int> GetChildIntervalDateTimeValueIdsForIntervalRecord(int IntervalRecordId)
        {
            return IntervalDateTimeValueSet.Where(p => p.IntervalRecordId == IntervalRecordId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="IntervalRecordId">helper key</param>
        public System.Collections.Generic.List<int> GetChildIntervalNumericValueIdsForIntervalRecord(int IntervalRecordId)
        {
            return IntervalNumericValueSet.Where(p => p.IntervalRecordId == IntervalRecordId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="IntervalRecordId">helper key</param>
        public System.Collections.Generic.List<int> GetChildIntervalTextValueIdsForIntervalRecord(int IntervalRecordId)
        {
            return IntervalTextValueSet.Where(p => p.IntervalRecordId == IntervalRecordId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="IntervalRecordId">helper key</param>
        public System.Collections.Generic.List<int> GetChildIntervalTimeValueIdsForIntervalRecord(int IntervalRecordId)
        {
            return IntervalTimeValueSet.Where(p => p.IntervalRecordId == IntervalRecordId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="IntervalRecordId">helper key</param>
        public System.Collections.Generic.List<int> GetChildTIntervalDateTimeValueIdsForIntervalRecord(int IntervalRecordId)
        {
            return TIntervalDateTimeValueSet.Where(p => p.IntervalRecordId == IntervalRecordId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="PickedIntervalNameId">helper key</param>
        public System.Collections.Generic.List<int> GetChildPickedIntervalIdsForPickedIntervalName(int PickedIntervalNameId)
        {
            return PickedIntervalSet.Where(p => p.PickedIntervalNameId == PickedIntervalNameId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="ControlPointSet3DId">helper key</param>
        public System.Collections.Generic.List<int> GetChildPointSetAttributesIdsForControlPointSet3D(int ControlPointSet3DId)
        {
            return PointSetAttributesSet.Where(p => p.ControlPointSet3DId == ControlPointSet3DId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="ProductionCumulativeActivityTypeId">helper key</param>
        public System.Collections.Generic.List<int> GetChildProductionCumulativeCustomizedIdsForProductionCumulativeActivityType(int ProductionCumulativeActivityTypeId)
        {
            return ProductionCumulativeCustomizedSet.Where(p => p.ProductionCumulativeActivityTypeId == ProductionCumulativeActivityTypeId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="RasterLogSectionId">helper key</param>
        public System.Collections.Generic.List<int> GetChildRasterLogDepthCalibrationIdsForRasterLogSection(int RasterLogSectionId)
        {
            return RasterLogDepthCalibrationSet.Where(p => p.RasterLogSectionId == RasterLogSectionId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="RasterLogSectionId">helper key</param>
        public System.Collections.Generic.List<int> GetChildRasterLogTrackIdsForRasterLogSection(int RasterLogSectionId)
        {
            return RasterLogTrackSet.Where(p => p.RasterLogSectionId == RasterLogSectionId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="RasterLogFileId">helper key</param>
        public System.Collections.Generic.List<int> GetChildRasterLogSectionIdsForRasterLogFile(int RasterLogFileId)
        {
            return RasterLogSectionSet.Where(p => p.RasterLogFileId == RasterLogFileId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="RuleFeatureId">helper key</param>
        public System.Collections.Generic.List<int> GetChildRuleElementIdsForRuleFeature(int RuleFeatureId)
        {
            return RuleElementSet.Where(p => p.RuleFeatureId == RuleFeatureId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="RuleFeatureId">helper key</param>
        public System.Collections.Generic.List<int> GetChildRuleLineSettingIdsForRuleFeature(int RuleFeatureId)
        {
            return RuleLineSettingSet.Where(p => p.Id == RuleFeatureId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="RuleFeatureId">helper key</param>
        public System.Collections.Generic.List<int> GetChildRulePatternSettingIdsForRuleFeature(int RuleFeatureId)
        {
            return RulePatternSettingSet.Where(p => p.Id == RuleFeatureId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="RuleFeatureId">helper key</param>
        public System.Collections.Generic.List<int> GetChildRuleSymbolSettingIdsForRuleFeature(int RuleFeatureId)
        {
            return RuleSymbolSettingSet.Where(p => p.Id == RuleFeatureId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="RuleFeatureId">helper key</param>
        public System.Collections.Generic.List<int> GetChildRuleTextSettingIdsForRuleFeature(int RuleFeatureId)
        {
            return RuleTextSettingSet.Where(p => p.Id == RuleFeatureId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="SurveyId">helper key</param>
        public System.Collections.Generic.List<int> GetChildSeismicData1IdsForSurvey(int SurveyId)
        {
            return SeismicData1Set.Where(p => p.SurveyId == SurveyId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="SurveyId">helper key</param>
        public System.Collections.Generic.List<int> GetChildSurveyData2DIdsForSurvey(int SurveyId)
        {
            return SurveyData2DSet.Where(p => p.SurveyId == SurveyId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="SurveyId">helper key</param>
        public System.Collections.Generic.List<int> GetChildSurveyData3DIdsForSurvey(int SurveyId)
        {
            return SurveyData3DSet.Where(p => p.SurveyId == SurveyId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="SurveyId">helper key</param>
        public System.Collections.Generic.List<int> GetChildSurveyDetailsIdsForSurvey(int SurveyId)
        {
            return SurveyDetailsSet.Where(p => p.SurveyId == SurveyId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="SurveyId">helper key</param>
        public System.Collections.Generic.List<int> GetChildSurveyDetails2IdsForSurvey(int SurveyId)
        {
            return SurveyDetails2Set.Where(p => p.SurveyId == SurveyId).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="SeismicData1Id">helper key</param>
        public System.Collections.Generic.List<int> GetChildSeismicData2IdsForSeismicData1(int SeismicData1Id)
        {
            return SeismicData2Set.Where(p => p.SeismicData1Id == SeismicData1Id).Select(p => p.Id).ToList().Distinct().ToList();
        }
    
        ///<summary>
        /// Get foreigen Ids (ids of one-to-many child entitycollection)
        ///</summary>
        /// <param name="SeismicData1Id">helper key</param>
        public System.Collections.Generic.List<int> GetChildSeismicData3IdsForSeismicData1(int SeismicData1Id)
        {
            return SeismicData3Set.Where(p => p.SeismicData1Id == SeismicData1Id).Select(p => p.Id).ToList().Distinct().ToList();
        }
    }

    #endregion
}
