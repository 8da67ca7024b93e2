/*
 * Analysis status choices: NotAnalysed, DDAnalysisOnly, DDAndBUAnalysis, and BadTest.
 */
namespace FENVITEC.IP.FormationTesting.Setup.Preferences
{
    public enum AnalysisStatusValues
    {
        NotAnalysed,
        DDAnalysisOnly,
        DDAndBUAnalysis,
        BadTest
    }
}
