namespace Callemex.Segy
{
    /// <summary>
    /// Defines the source of ShotpointTrace attribute
    /// </summary>
    public enum ShotTraceSource
    {
        /// <summary>
        /// How a shotpoint or trace label was obtained. The values are fixed, so renumbering them
        /// would change stored data.
        /// </summary>
        Unknown = 0x0,

        User = 0x01,

        TraceHeader = 0x02,

        Calculated = 0x03
    }
}
