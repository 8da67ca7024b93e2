using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data
{
    /// <summary>
    /// Sources for the Biot factor.
    /// </summary>
    public enum BiotFactorTypes
    {
        /// <summary>
        /// Biot factor is a user specified value.
        /// </summary>
        [Description("User Param")]
        UserSpecified,

        /// <summary>
        /// Biot factor comes from a computed curve.
        /// </summary>
        [Description("Computed Curve")]
        ComputedCurve
    }
}
