namespace Callemex
{
    /// <summary>
    /// Conversion between settings enums and calculator enums
    /// </summary>
    public static class EnumConversion
    {
        /// <summary>
        /// Converts to distance unit to distance unit symbol.
        /// </summary>
        /// <param name="distanceUnit">The distance unit to convert from setting enumeration.</param>
        /// <returns>
        /// Returns converted distance unit into calculator enumeration
        /// </returns>
        public static DistanceUnitSymbol ConvertDistanceUnitToDistanceUnitSymbol(DistanceUnit distanceUnit)
        {
            // Plain numeric cast: each DistanceUnit member maps to the DistanceUnitSymbol with the
            // same underlying value, so both enums must keep identical numbering.
            return (DistanceUnitSymbol)distanceUnit;
        }

    }
}
