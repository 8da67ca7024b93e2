/*
 * Bit flags that choose which parts of a diagram are drawn; they combine with |, so Pipes | Tubes
 * is 0x3. PerforationSections aliases Perforations, so both names test the same bit.
 */
using System;

namespace PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering
{
    [FlagsAttribute]
    public enum WellDiagramRenderingElements
    {
        Pipes = 0x1,
        Tubes = 0x2,
        Hardware = 0x4,
        Perforations = 0x8,
        Collars = 0x10,
        Formation = 0x20,
        Trajectory = 0x40,
        Mudlog = 0x80,
        /// <summary>The name the charting part uses.</summary>
        PerforationSections = Perforations
    }
}
