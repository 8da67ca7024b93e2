using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data
{
    /// <summary>
    /// Possible models for calculated poissons ratio.
    /// </summary>
    public enum PoissonTypes
    {
        /// <summary>
        /// Poissons is a user specified value.
        /// </summary>
        [Description("User Param")]
        UserSpecified,

        /// <summary>
        /// Poissons correlation for Gulf Coast.
        /// </summary>
        [Description("Gulf Coast")]
        GulfCoast,

        /// <summary>
        /// Poissons correlation for Deep water.
        /// </summary>
        [Description("Deep Water")]
        DeepWater,

        /// <summary>
        /// Poissons is a test specified value.
        /// </summary>
        [Description("Computed Curve")]
        ComputedCurve,
        // The names the rock property calculations use for the members above.
        UserHorizontalStressPoissonsRatio = UserSpecified,
        GrColoradoOConnellF4a = GulfCoast,
        SoConnellF4b = DeepWater,
        EatonMinHorizontalStressGradient = ComputedCurve
    }
}
