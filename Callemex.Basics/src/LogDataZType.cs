namespace Callemex
{
    /// <summary>
    /// The log data Z type.
    /// </summary>
    public enum LogDataZType
    {
        /// <summary>
        /// The MD Z type.
        /// </summary>
        MD,

        /// <summary>
        /// The true vertical depth.
        /// </summary>
        TVD,

        /// <summary>
        /// The true vertical depth in sub sea.
        /// </summary>
        TVDSS,

        /// <summary>
        /// The time Z type.
        /// </summary>
        Time
    }
}
