using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data
{
    /// <summary>
    /// Units for the minimum horizontal stress modeling type.
    /// </summary>
    public enum MinimumHorizontalStressType
    {
        /// <summary>
        /// Modified Eaton 1969 Poisson ratio
        /// </summary>
        [Description("Eaton")]
        Eaton,

        /// <summary>
        /// The Frac Gradient Method
        /// </summary>
        [Description("Anderson")]
        Anderson,

        /// <summary>
        /// The Matthews and Kelly Method
        /// </summary>
        [Description("Matthews and Kelly")]
        MatthewsAndKelly,

        /// <summary>
        /// Van eekelen improvements to eaton and biot idea.
        /// </summary>
        [Description("Breckels and Van Eekelen")]
        BreckelsAndVanEekelen,

        /// <summary>
        /// Daines technique.
        /// </summary>
        [Description("Daines")]
        Daines,

        /// <summary>
        /// Tectonic stress via strain coefficients.
        /// </summary>
        [Description("Tectonic Strain")]
        TectonicStrain,
        // The names the rock property calculations use for the members above.
        MattAndKelly = MatthewsAndKelly,
        BreckelsVanEekelen = BreckelsAndVanEekelen
    }
}
