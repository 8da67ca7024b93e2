using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data
{
    /// <summary>
    /// The streams of input for modeling.
    /// </summary>
    public enum InputSources
    {
        /// <summary>
        /// From a well curve.
        /// </summary>
        [Description("Input Curve")]
        InputCurve,

        /// <summary>
        /// From a user parameter.
        /// </summary>
        [Description("User Param")]
        UserParam,

        /// <summary>
        /// From another calculation.
        /// </summary>
        [Description("Computed Curve")]
        ComputedCurve
    }
}
