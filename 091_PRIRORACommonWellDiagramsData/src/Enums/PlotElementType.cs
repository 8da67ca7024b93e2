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
        ThreeDimensional
    }
}
