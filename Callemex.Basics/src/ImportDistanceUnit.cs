namespace Callemex
{
    /// <summary>
    /// Defines the types of distance units.
    /// </summary>
    public enum ImportDistanceUnit
    {
        /// <summary>
        /// US Feet.
        /// </summary>
        USFeet = 0,

        /// <summary>
        /// International Feet.
        /// </summary>
        IntFeet = 1,

        /// <summary>
        /// Meters.
        /// </summary>
        Meters = 2
    }
}
