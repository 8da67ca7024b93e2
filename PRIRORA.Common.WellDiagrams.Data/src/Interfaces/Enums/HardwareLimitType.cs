using System;

namespace PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums
{
    /// <summary>
    /// Pipe is zero, so as a flag it cannot be tested with HasFlag and should be checked for
    /// equality instead.
    /// </summary>
    [Flags]
    public enum HardwareLimitType
    {
        /// <summary>
        /// The hardware spans to the position in specified pipe.
        /// </summary>
        Pipe = 0,
        /// <summary>
        /// The hardware spans to the specified position.
        /// </summary>
        Position,
        /// <summary>The names the charting part uses for these.</summary>
        CylindricalSection = Pipe,
        Cylinder = Pipe,
        AbsolutePosition = Position
    }
}
