namespace Callemex
{
    /// <summary>
    /// Specifies the calculation method of a directional survey.
    /// </summary>
    public enum DirectionalSurveyCalculationMethod
    {
        /// <summary>
        /// Unknown calculation method.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// The tangential calculation method.
        /// </summary>
        Tangential = 0,

        /// <summary>
        /// The average angle calculation method
        /// </summary>
        AverageAngle = 1,

        /// <summary>
        /// The balanced angle calculation method.
        /// </summary>
        BalancedAngle = 2,

        /// <summary>
        /// The radius calculation method.
        /// </summary>
        RadiusCurvature = 3,

        /// <summary>
        /// The Minimum curvature calculation method.
        /// </summary>
        MinimumCurvature = 4,
    }
}
