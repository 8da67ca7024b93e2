namespace Callemex.Entities.Files
{
    /// <summary>
    /// The survey geometry that horizon files need: line and trace counts, the index of a line or
    /// trace number, and whether a survey is 3D.
    /// </summary>
    public interface ISurveyConverter
    {
        int GetLineCount(int surveyId);

        int GetLineIndex(int line, int surveyId);

        int GetTraceCount(int surveyId);

        int GetTraceIndex(int trace, int surveyId);

        SurveyPoint IndexesToValues(SurveyPoint surveyPoint);

        bool IsSurvey3D(int surveyId);
    }
}
