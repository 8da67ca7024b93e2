using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data.Enums
{
    /// <summary>
    /// The reference depth for pressure gradients.
    /// </summary>
    public enum PressureGradientReferenceDepth
    {
        /// <summary>
        /// The true vertical depth below the kelly bushing.
        /// </summary>
        [Description("TVD KB")]
        TVD_KB,

        /// <summary>
        /// The true vertical depth below sea level (offshore) or ground level (Onshore).
        /// </summary>
        [Description("TVD SS/GL")]
        TVD_SS_GL
    }
}
