using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data.Enums
{
    /// <summary>
    /// The possible means of computing hydrostatic pressure.
    /// </summary>
    public enum HydrostaticComputationType
    {
        /// <summary>
        /// Compute the hydrostatic pressure from some reference depth datum (sub sea or sealevel).
        /// </summary>
        [Description("Calculate From Reference Depth")]
        ReferenceDepth,

        /// <summary>
        /// Compute the hydrostatic pressure from the accumulation of hydrostatic pressures of the zones above or the mudline.
        /// </summary>
        [Description("Accumulate From Depth Above")]
        PreviousZone
    }
}
