namespace Core
{
    #region Constants and Enums

    internal enum StepChangeRequestType
    {
        /// <summary>
        /// Listed first, so a default-initialised StepChangeRequestType is Previous.
        /// </summary>
        Previous,
        Cancel,
        Next,
        Finish
    }

    internal enum WellObjectType
    {
        /// <summary>
        /// Listed first, so a default WellObjectType is Well.
        /// </summary>
        Well,
        Wellbore,
        Loading,
        LogFolder,
        Log,
        Curve,
        SurveyFolder,
        Survey
    }
    #endregion
}
