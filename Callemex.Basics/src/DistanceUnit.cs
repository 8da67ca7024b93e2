namespace Callemex
{
    /// <summary>
    /// Distance unit.
    /// </summary>
    public enum DistanceUnit
    {
        /// <summary>
        /// None.
        /// </summary>
        None = -1,

        /// <summary>
        /// Feet.
        /// </summary>
        Feet = 0,

        /// <summary>
        /// Meters.
        /// </summary>
        Meters = 1,

        /// <summary>
        /// The unit is not known or not specified.
        /// </summary>
        Unknown = None,
        NotSpecified = None,

        /// <summary>
        /// Feet.
        /// </summary>
        Foot = Feet
    }
}
