using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data
{
    /// <summary>
    /// Models for calculated UCS for a carbonate. Description holds the display name.
    /// </summary>
    public enum CarbonateUcsTypes
    {
        [Description("Golurev&Rabinovich")]
        GolurevRabinovich,

        [Description("ChangLimestone1")]
        ChangLimestone1,

        [Description("ChangLimestone2")]
        ChangLimestone2,

        [Description("MilitzerStoll")]
        MilitzerStoll,

        [Description("Rzhewski")]
        Rzhewski,
        // The names the rock property calculations use for the members above.
        GolurevAndRabinovich = GolurevRabinovich
    }
}
