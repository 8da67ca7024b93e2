using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data
{
    /// <summary>
    /// An enumeration of the modeling engines
    /// </summary>
    public enum FrictionAngleModelEnumeration
    {
        /// <summary>
        /// Sonic Lal.
        /// </summary>
        [Description("Sonic Lal")]
        LalSonic,

        /// <summary>
        /// M Mcphee
        /// </summary>
        [Description("M McPhee")]
        McPheeM = 1,
        
        /// <summary>
        /// Phi Weingarten perkins 1995.
        /// </summary>
        [Description("Phi Weingarten 1995")]
        WeingartenPerkinsPhi1995 = 2,

        /// <summary>
        /// Phi Perkins Weingarten.
        /// </summary>
        [Description("Phi W&P")]
        PerkinsWeingartenPhi1988 = 3,

        /// <summary>
        /// VClay Plumb excess method
        /// </summary>
        [Description("VClay Plumb")]
        PlumbVClay1994 = 4,

        /// <summary>
        /// Horsrud correlation.
        /// </summary>
        [Description("Horsrud")]
        Horsrud = 5,

        /// <summary>
        /// V Clay Sandstones
        /// </summary>
        [Description("VClay Sandstones")]
        VClaySandstones = 6,
        [Description("Horsrud 2001 Porosity")]
        Horsrud2001PorosityModel = 7,
        [Description("Horsrud 2001 Density")]
        Horsrud2001DensityModel = 8,
        [Description("Mackay Zoback")]
        MackayZoback = 9,
        // The names the rock property calculations use for the members above.
        Horsrud2001PorosityModel2 = Horsrud,
        DtLal = LalSonic,
        VDC_Perkins = PerkinsWeingartenPhi1988,
        Plumb = PlumbVClay1994
    }
}
