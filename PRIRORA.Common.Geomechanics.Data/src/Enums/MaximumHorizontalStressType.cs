using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data.Enums
{
    /// <summary>
    /// Specifies the modelling engine for computing maximum horizontal stress
    /// </summary>
    public enum MaximumHorizontalStressType
    {
        /// <summary>
        /// Sets the custom shmax mode to IHStoShMin
        /// </summary>
        [Description("ShMin")]
        ShMin,

        /// <summary>
        /// Sets the custom shmax mode to IHStoShMin
        /// </summary>
        [Description("SvShMin")]
        SvShMin,

        /// <summary>
        /// Sets the mode to GARRALIN Tectonic Strain Models
        /// </summary>
        [Description("Tectonic Strain")]
        TectonicStrain,
        // The names the rock property calculations use for the members above.
        ShminMultiplier = ShMin,
        SvShminDifference = SvShMin
    }
}
