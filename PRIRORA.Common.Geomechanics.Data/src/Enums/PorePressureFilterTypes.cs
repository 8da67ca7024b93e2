using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data.Enums
{
    /// <summary>
    /// The different types surface fitting to represent the pore pressure data.
    /// </summary>
    public enum PorePressureFilterTypes
    {
        /// <summary>
        /// Used for eaton models to get robust shales
        /// </summary>
        [Description("Square")]
        Square,

        /// <summary>
        /// Used for bowers to smooth (filter) the data.
        /// </summary>
        [Description("Bell")]
        Bell
    }
}
