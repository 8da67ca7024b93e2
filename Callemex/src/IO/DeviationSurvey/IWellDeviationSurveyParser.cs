namespace Callemex.IO.DeviationSurvey
{
    /// <summary>
    /// Defines an interface that all well deviation file parsers will implement.
    /// </summary>
    public interface IWellDeviationSurveyParser
    {
        /// <summary>
        /// Parses the deviation survey file and initializes the file for use in our 
        /// statistics and visualizations.
        /// </summary>
        /// <param name="file">The file containing the well deviation survey data to be parsed.</param>
        /// <returns>True if successful; otherwise, false.</returns>
        bool Parse(WellDeviationSurvey file);
    }
}
