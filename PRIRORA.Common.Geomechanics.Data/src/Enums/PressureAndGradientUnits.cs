using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data.Enums
{
    /// <summary>
    /// The units for the output of modeling.
    /// </summary>
    public enum PressureAndGradientUnits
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

        /// <summary>
        /// psi.
        /// </summary>
        [Description("psi")]
        Psi,

        /// <summary>
        /// Mpsi.
        /// </summary>
        [Description("Mpsi")]
        MPsi,

        /// <summary>
        /// Pa
        /// </summary>
        [Description("Pa")]
        Pa,

        /// <summary>
        /// kiloPascal.
        /// </summary>
        [Description("kPa")]
        KPa,

        /// <summary>
        /// megaPascal.
        /// </summary>
        [Description("MPa")]
        MPa
    }
}
