using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data.Enums
{
    /// <summary>
    /// The pressure and gradient units
    /// </summary>
    public enum PressureGradientUnits
    {
        /// <summary>
        /// psi/ft.
        /// </summary>
        [Description("psi/ft")]
        PsiPerFt,

        /// <summary>
        /// ppg.
        /// </summary>
        [Description("ppg")]
        Ppg,

        /// <summary>
        /// Specific gravity.
        /// </summary>
        [Description("sg")]
        Sg,

        /// <summary>
        /// specific gravity (g/cc).
        /// </summary>
        [Description("gm/cc")]
        GPerCc,

        /// <summary>
        /// Bar/m.
        /// </summary>
        [Description("bar/m")]
        BarPerM,
        [Description("kg/m3")]
        kg_m3,
        // The names the rock property calculations use for the members above.
        psi_ft = PsiPerFt,
        ppg = Ppg,
        gm_cc = GPerCc,
        bar_m = BarPerM
    }
}
