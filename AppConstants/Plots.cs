// The constants of the plots, in the namespaces that the plots import (using AppConstants.Plots).
namespace AppConstants.Logplot
{
    /// <summary>Where a plot is shown, which decides what it draws and which events it sends.</summary>
    public enum ChartMode
    {
        NORMAL,
        DisplayOnly,
        MINIPLOT,
        MiniPlotCache,
        Template,
        Composite,
        Composition,
        Monochrome,
        Histogram,
        /// <summary>The name the image-analysis histogram plot (053) uses for a plot the user works in.</summary>
        Interactive = NORMAL,
        /// <summary>An image-analysis mini plot in a log-plot track (056), drawn off screen.</summary>
        ImageAnalysis,
        /// <summary>A 3-D borehole view (056) the user moves by hand, tied to no log plot.</summary>
        Manual,
        /// <summary>The bore viewer (044) in an image-well window, tied to no log plot.</summary>
        ImageWell,
        /// <summary>The bore viewer (044) as a TAD view, where centre correction can be toggled.</summary>
        TadView
    }
}

namespace AppConstants.Plots
{
    /// <summary>
    /// How a rose plot's bins are drawn: as outlines only, or filled; the filled rose is drawn as
    /// one polygon per bin segment in the fill colour (the other names stand for it).
    /// </summary>
    public enum AreaStyle
    {
        Lines,
        Filled,
        LINEANDFILL = Filled,
        Polygon = Filled,
        /// <summary>The name the image-analysis histogram plot (053) uses.</summary>
        FillCurveValue = Filled
    }

    public static class RosePlot
    {
        /// <summary>
        /// How a reading is placed on the rose: at its azimuth; as a strike, at it and its
        /// opposite; as a direction; or at the two azimuths 90 degrees either side of it.
        /// </summary>
        public enum Style
        {
            AZIMUTH,
            STRIKE,
            DIRECTIONAL,
            ALTERNATIVE
        }

        /// <summary>
        /// Whether each bin is one segment (by azimuth frequency) or split into one segment per
        /// zone of a zone set; the other names stand for these two.
        /// </summary>
        public enum BinSegmentationStyle
        {
            NONE,
            ZONE,
            Frequency = NONE,
            SegmentsByAzimuth = NONE,
            Zones = ZONE,
            SegmentsByGeologic = ZONE
        }

        /// <summary>Whether a dip is binned at its own azimuth or at that of its pole.</summary>
        public enum BinFrom
        {
            Dip,
            Pole
        }
    }
}

namespace AppConstants.Histogram
{
    /// <summary>Which cross-plot axis a histogram beside the plot follows.</summary>
    public enum CrossPlotAxisPosition
    {
        None,
        X,
        Y,
        Z1,
        Z2
    }
}

namespace AppConstants.WellDiagramCrossSection
{
    /// <summary>Whether the cross section follows the log plot's scrolling or shows its own depths.</summary>
    public enum OperationMode
    {
        FreeScroll,
        DataInPlot
    }

    /// <summary>
    /// The facts about a pipe or tube at a depth that the cross section's grid shows: its inner
    /// and outer diameters, its weight, the curve shading it and its type (the longer names
    /// stand for the short ones).
    /// </summary>
    public enum WellDiagramSectionInfoType
    {
        ID,
        OD,
        Mass,
        CurveName,
        CurveID,
        CylindricalType,
        InnerDiameter = ID,
        OuterDiameter = OD,
        Weight = Mass,
        CurveArrayNumber = CurveID
    }
}
