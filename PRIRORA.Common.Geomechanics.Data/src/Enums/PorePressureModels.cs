using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data.Enums
{
    /// <summary>
    /// The type of pore pressure models.
    /// </summary>
    public enum PorePressureModels
    {
        /// <summary>
        /// Compute pore pressure using only the mud density.
        /// </summary>
        [Description("Hydrostatic")]
        Hydrostatic,

        /// <summary>
        /// Compute pore pressure using Eaton's method and observed resitivity.
        /// </summary>
        [Description("Eaton Resitivity")]
        EatonResitivity,

        /// <summary>
        /// Compute pore pressure using Eaton's method and observed (drilling) sonic.
        /// </summary>
        [Description("Eaton Sonic")]
        EatonSonic,

        /// <summary>
        /// Compute pore pressure using Eaton's method and seismic velocity (Gardner).
        /// </summary>
        [Description("Eaton Velocity")]
        EatonVelocity,

        /// <summary>
        /// Compute pore pressure using Eaton's method and drilling exponent.
        /// </summary>
        [Description("Eaton D Exponent")]
        EatonDExponent,

        /// <summary>
        /// Use the Bowers model with observed sonic.
        /// </summary>
        [Description("Bowers Sonic")]
        BowersSonic,

        /// <summary>
        /// Use the Bowers model with seismic velocity (Gardner).
        /// </summary>
        [Description("Bowers Velocity")]
        BowersVelocity
    }
}
