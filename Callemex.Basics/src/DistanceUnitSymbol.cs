namespace Callemex
{
    /// <summary>
    /// The symbol of DistanceUnit.
    /// </summary>
    public enum DistanceUnitSymbol
    {
        /// <summary>
        /// None
        /// </summary>
        none = -1,

        /// <summary>
        /// Us Feet
        /// </summary>
        ftUS = 0,

        /// <summary>
        /// Meters
        /// </summary>
        m = 1
    }
}
