namespace Callemex
{
    /// <summary>
    /// The depth type.
    /// </summary>
    public enum DepthType
    {
        /// <summary>
        /// The value depth type is undefined.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// The measured depth.
        /// </summary>
        MD = 1,

        /// <summary>
        /// True vertical depth.
        /// </summary>
        TVD = 2,

        /// <summary>
        /// The seismic.
        /// </summary>
        Seismic = 3,

        /// <summary>
        /// The subsea
        /// </summary>
        Subsea = 4,

        /// <summary>
        /// The subsea positive.
        /// </summary>
        SubseaPositive = 5,

        /// <summary>
        /// The surface.
        /// </summary>
        Surface = 6,

        /// <summary>
        /// True vertical depth below sea level.
        /// </summary>
        TVDSS = 7,

        /// <summary>
        /// Two-way time.
        /// </summary>
        TWT = 8
    }
}
