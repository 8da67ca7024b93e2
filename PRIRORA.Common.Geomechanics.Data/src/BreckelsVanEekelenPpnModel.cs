using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data
{
    /// <summary>
    /// Pore pressure form used by the Breckels and Van Eekelen model.
    /// </summary>
    public enum BreckelsVanEekelenPpnModel
    {
        /// <summary>
        /// Use the pore pressure gradient.
        /// </summary>
        [Description("Gradient")]
        Gradient,

        /// <summary>
        /// Use the pore pressure.
        /// </summary>
        [Description("Pressure")]
        Pressure,
        // The names the rock property calculations use for the members above.
        PpnGradient = Gradient,
        PpnPressure = Pressure
    }
}
