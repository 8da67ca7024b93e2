using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data
{
    /// <summary>
    /// Types of lithology
    /// </summary>
    public enum LithologyTypes
    {
        /// <summary>
        /// Lithology derivance for a sandstone.
        /// </summary>
        [Description("Sandstone")]
        Sandstone,

        /// <summary>
        /// Lithology derivance for a shale.
        /// </summary>
        [Description("Shale")]
        Shale,

        /// <summary>
        /// Lithology derivance for a carbonate.
        /// </summary>
        [Description("Carbonate")]
        Carbonate,

        /// <summary>
        /// Lithology derivance for a dolomite.
        /// </summary>
        [Description("Dolomite")]
        Dolomite,
        // The names the rock property calculations use for the members above.
        Sand = Sandstone
    }
}
