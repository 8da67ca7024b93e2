namespace Callemex
{
    /// <summary>
    /// The raster Log depth type.
    /// </summary>
    public enum RasterLogDepthType
    {
        /// <summary>
        /// The MD.
        /// </summary>
        MD,

        /// <summary>
        /// The true vertical depth.
        /// </summary>
        TVD,

        /// <summary>
        /// The true vertical depth sub sea.
        /// </summary>
        TVDSS,

        /// <summary>
        /// The true vertical depth in S spot
        /// </summary>
        TVDS
    }
}
