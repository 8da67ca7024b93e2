/*
 * Angle factors: degrees times the first give radians; radians times the second give degrees.
 */
using System;

namespace FENVITEC.IP.Kernel.Services.BasicGeometry
{
    /// <summary>Angle conversion factors.</summary>
    public static class Constants
    {
        public const double RADIANS_PER_DEGREE = Math.PI / 180.0;

        public const double DEGREES_PER_RADIANS = 180.0 / Math.PI;
    }
}
