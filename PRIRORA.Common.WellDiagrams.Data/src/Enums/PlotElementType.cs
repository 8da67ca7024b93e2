namespace PRIRORA.Common.WellDiagrams.Data.Enums
{
    /// <summary>
    /// GetDisplaySectionsForDiagram only looks for TwoDimensional elements.
    /// </summary>
    public enum PlotElementType
    {
        /// <summary>
        /// The two dimensional
        /// </summary>
        TwoDimensional,
        /// <summary>
        /// The three dimensional
        /// </summary>
        ThreeDimensional,
        /// <summary>The names the charting part uses: a curve drawn in 2-D, a zone in 3-D.</summary>
        Curve = TwoDimensional,
        Zone = ThreeDimensional
    }
}
