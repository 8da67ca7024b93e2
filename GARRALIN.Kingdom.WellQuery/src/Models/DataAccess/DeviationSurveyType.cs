namespace GARRALIN.Kingdom.WellQuery.Models.DataAccess
{
    //enum values need to be this ascending number for now
    public enum DeviationSurveyType
    {
        /// <summary>
        /// The numbers are fixed and ascending from 0. Stored or compared values depend on them, so
        /// reordering or renumbering changes their meaning.
        /// </summary>
        None = 0,
        Actual = 1,
        Proposed = 2,
        Planned = 3,
    }
}
