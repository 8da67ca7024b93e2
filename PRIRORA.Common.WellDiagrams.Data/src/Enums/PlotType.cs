namespace PRIRORA.Common.WellDiagrams.Data.Enums
{
    /// <summary>
    /// Enumeration of the possible plot types for a plot element.
    /// </summary>
    public enum PlotType
    {
        /// <summary>
        /// Indicates the element can be drawn as a shaded column.
        /// </summary>
        Shaded = 0,

        /// <summary>
        /// Indicates the element can be drawn as a radial curve.
        /// </summary>
        Radial
    }
}
