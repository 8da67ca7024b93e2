namespace Callemex.Units.Converters
{
    /// <summary>
    /// Conversions of lengths (and of speeds per length unit) between feet and meters.
    /// </summary>
    public static class LengthConverter
    {
        /// <summary>
        /// The international foot in meters.
        /// </summary>
        public const double MetersPerFoot = 0.3048;

        /// <summary>
        /// A value in feet, in meters.
        /// </summary>
        public static double ToMeters(double feet)
        {
            return feet * MetersPerFoot;
        }

        /// <summary>
        /// A value in meters, in feet.
        /// </summary>
        public static double ToFeet(double meters)
        {
            return meters / MetersPerFoot;
        }
    }
}
