namespace FENVITEC.IP.GraphicalWorkflow.CurveMatching
{
    /// <summary>
    /// Specifies inputs to pass to the ICurveMatchRule
    /// </summary>
    public interface ICurveMatchCriteria
    {
        /// <summary>
        /// Values passed in by ZonedUserAppWorkflowItem.UpdateInputCurves for each input curve.
        /// </summary>
        string CurveFullName { get; }

        /// <summary>
        /// Null when the current source curve is not found on the well.
        /// </summary>
        string CurrentCurveType { get; }

        string DefaultCurveType { get; }
    }
}
