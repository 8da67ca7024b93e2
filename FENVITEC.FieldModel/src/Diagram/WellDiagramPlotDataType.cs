using System;

namespace FENVITEC.FieldModel.Diagram
{
    /// <summary>
    /// Kinds of data a cylindrical element can be shaded with. The values are bit flags, so an
    /// element lists all its available kinds in one value; each kind names the display group it
    /// belongs to, and an element shades with one kind of a group at a time.
    /// </summary>
    [Flags]
    public enum WellDiagramPlotDataType
    {
        [PlotDataType(0)] None = 0,
        [PlotDataType(1)] Diameter = 1,
        [PlotDataType(1)] Property = 2,
        [PlotDataType(1)] Thickness = 4,
        [PlotDataType(1)] MetalPercentageLoss = 8
    }

    /// <summary>
    /// Whether a plot data kind holds one value per depth, or a curve (an array of values) per
    /// depth from which one X index is shown.
    /// </summary>
    public enum WellDiagramPlotDataExtent
    {
        PointValue,
        OneDimensional = PointValue,
        Curve,
        TwoDimensional = Curve
    }
}
