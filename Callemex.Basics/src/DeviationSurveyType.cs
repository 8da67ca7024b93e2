namespace Callemex
{
    /// <summary>
    /// The kind of a deviation survey, stored as its number.
    /// </summary>
    public enum DeviationSurveyType
    {
        None = 0,
        Actual = 1,
        Proposed = 2,
        Planned = 3,
    }
}
