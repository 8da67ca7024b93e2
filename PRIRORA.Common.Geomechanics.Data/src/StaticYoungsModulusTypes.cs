using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data
{
    /// <summary>
    /// Static youngs modulus types.
    /// </summary>
    public enum StaticYoungsModulusTypes
    {
        /// <summary>
        /// Lacy formula (clean sand) UCS= 0.01103 DT^3 - 0.29201 DT^2 + 25.494 CD - 607.98
        /// </summary>
        [Description("Lacy (Sand)")]
        LacySand,

        /// <summary>
        /// Use Morales and Marcinew for shales.
        /// </summary>
        [Description("Morales and Marcinew")]
        MoralesAndMarcinew,

        /// <summary>
        /// Use generic for shales.
        /// </summary>
        [Description("Generic")]
        Generic,

        /// <summary>
        /// Lacy for shales y=0.0002*DT^2-0.1584*DT+36.761
        /// </summary>
        [Description("Lacy (Shale)")]
        LacyShale,

        /// <summary>
        /// Lacy for mixed sand/shale UCS= 0.0009*DT+^3-0.1443DT+^2+14.006DT-360 Mixed matrix
        /// </summary>
        [Description("Lacy (Mixed)")]
        LacyMixed,
        // The names the rock property calculations use for the members above.
        M_and_M = MoralesAndMarcinew
    }
}
