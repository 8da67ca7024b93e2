namespace Callemex.Segy
{
    /// <summary>
    /// CoordinateUnitType
    /// </summary>
    public enum CoordinateUnitType
    {
        /// <summary>
        /// Invalid
        /// </summary>
        Invalid,

        /// <summary>
        /// Length
        /// </summary>
        Length,

        /// <summary>
        /// SecondsOfArc
        /// </summary>
        SecondsOfArc,

        /// <summary>
        /// DecimalDegrees
        /// </summary>
        DecimalDegrees,

        /// <summary>
        /// DegreesMinutesSeconds
        /// </summary>
        DegreesMinutesSeconds
    }
}
