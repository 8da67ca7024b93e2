namespace Callemex
{
    /// <summary>
    /// Specifies the coordinates in a survey with a vertical depth and a third field.
    /// </summary>
    public enum DeviationSurveyPrimaryType
    {
        /// <summary>
        /// Update all data that finds manual edition.
        /// </summary>
        All = 0,

        /// <summary>
        /// Primary type of deviation survey.
        /// </summary>
        MDInclinationAzimuth = 1,

        /// <summary>
        /// The TVD is primary
        /// </summary>
        TVDDxDy = 2,

        /// <summary>
        /// The TVD is primary
        /// </summary>
        TVDXY = 3,

        /// <summary>
        /// TVD - X - Y
        /// </summary>
        MDTVDXY = 4
    }
}
