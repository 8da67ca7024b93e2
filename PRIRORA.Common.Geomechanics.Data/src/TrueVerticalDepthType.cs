using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data
{
    /// <summary>
    /// Reference datum that a TVD is measured from. Description holds the display label.
    /// </summary>
    public enum TrueVerticalDepthType
    {
        [Description("TVD KB")]
        KellyBushing,

        [Description("TVD GL")]
        GroundLevel,

        [Description("TVD Sub Sea")]
        SubSea,

        [Description("TVD Sea Bed")]
        SeaBed,
        // The names the rock property calculations use for the members above.
        Rkb = KellyBushing,
        Wh = GroundLevel,
        Msl = SubSea,
        Mudline = SeaBed
    }
}
