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
        TWT = 8,

        /// <summary>
        /// Depth below the kelly bushing.
        /// </summary>
        KB = 9,

        /// <summary>
        /// Measured depths converted to true vertical depth subsea (MTS) or to true vertical depth
        /// below the water (MTW).
        /// </summary>
        MTS = 10,
        MTW = 11,

        /// <summary>
        /// Older names: TVSS for TVDSS, eNone for Undefined.
        /// </summary>
        TVSS = TVDSS,
        eNone = Undefined
    }
}
