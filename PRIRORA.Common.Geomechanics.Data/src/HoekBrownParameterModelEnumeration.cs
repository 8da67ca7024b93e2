using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data
{
    /// <summary>
    /// An enumeration of the modeling engines
    /// </summary>
    public enum HoekBrownParameterModelEnumeration
    {
        /// <summary>
        /// Original Hoek brown parameter model
        /// </summary>
        [Description("Default (a/mb/s)")]
        Default_a_mb_s,

        /// <summary>
        /// D, GSI, mi parameter model
        /// </summary>
        [Description("Alternate (Gsi/D/mi)")]
        Alternate_gsi_d_mi
    }
}
