// Service interfaces of the program's plots (hard copy, highlighting, polar and well-diagram
// cross-section plots, colours, drawing), as the charting part and its hosts call them.
namespace FENVITEC.IP.Services.Interfaces.HighlightablePlot
{
    public interface IHighlightablePlotInteractionSettings
    {
    }

    public interface IHighlightColorProvider
    {
    }

    public interface IHighlightablePlot
    {
        IHighlightablePlotInteractionSettings InteractionSettings { get; }
    }
}

namespace FENVITEC.IP.Services.Interfaces.HardCopyPlot
{
    /// <summary>The size of a plot's printed or exported picture, and whether it has a header and footer.</summary>
    public interface IHardCopySettings
    {
        double WidthInches { get; set; }

        double HeightInches { get; set; }

        bool DrawHeader { get; set; }

        bool DrawFooter { get; set; }
    }

    /// <summary>A plot that can be printed or exported as a picture of its hard-copy size.</summary>
    public interface IHardCopyPlot
    {
        IHardCopySettings HardCopySettings { get; }

        System.Drawing.Bitmap HardCopyAsBitmap { get; }

        System.Drawing.Imaging.Metafile HardCopyAsMetafile { get; }
    }

    /// <summary>A plot that a hard copy puts together with a header (its title) and a footer of named values.</summary>
    public interface ICompositablePlot
    {
        string PlotHeaderTitle { get; }

        System.Drawing.Font HardCopyHeaderFont { get; }

        System.Drawing.Font HardCopyFooterFont { get; }

        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> GetFooterValues(ICompositablePlot plot);
    }
}

namespace FENVITEC.IP.Services.Interfaces.PolarPlot
{
    public interface IPolarPlot
    {
    }

    /// <summary>How a polar plot is drawn.</summary>
    public interface IPolarPlotDrawingSettings
    {
        bool Dirty { get; set; }
    }

    public interface IPolarPlotRing
    {
    }
}

namespace FENVITEC.IP.Services.Interfaces.WellDiagram
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using FENVITEC.IP.API;
    using FENVITEC.IP.API.Services;
    using FENVITEC.IP.API.UI.LogPlot;
    using FENVITEC.IP.Measurements;
    using FENVITEC.IP.Services.Interfaces.HardCopyPlot;
    using FENVITEC.IP.Services.Interfaces.HighlightablePlot;
    using FENVITEC.IP.Services.Interfaces.PolarPlot;
    using PRIRORA.Common.WellDiagrams.Data.Interfaces;
    using PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering;

    /// <summary>What a well diagram cross section shows: the depth range, how it follows the log plot, and its colours.</summary>
    public interface IWellDiagramInteractionSettings
    {
        IWellDiagram WellDiagram { get; set; }

        double TopDepth { get; set; }

        double BottomDepth { get; }

        Scalar DepthInterval { get; set; }

        FENVITEC.IP.Units.Unit DepthIntervalUnit { get; set; }

        double DepthIntervalValue { get; set; }

        AppConstants.WellDiagramCrossSection.OperationMode Mode { get; set; }

        event EventHandler OperationModeChanged;

        bool Dirty { get; set; }

        bool HighlightIntervalOnPlot { get; set; }

        bool SyncScrollingWithPlot { get; set; }

        int MaxNumberDataLevelsDisplayed { get; set; }

        int MaxNumberDataLevels { get; }

        int MinNumberDataLevels { get; }

        Guid PlotUniqueID { get; set; }

        Color MinInternalRadiusCurveDepthRangeColor { get; }

        Color AvgInternalRadiusCurveDepthRangeColor { get; }

        Color MaxInternalRadiusCurveDepthRangeColor { get; }

        Color InternalRadiusCurveSingleDepthColor { get; }

        Color ProcessedInternalRadiusCurveSingleDepthColor { get; }
    }

    /// <summary>The settings of a well diagram cross section, kept as XML.</summary>
    public interface IWellDiagramCrossSectionSettings
    {
        IWell Well { get; set; }

        AppConstants.Logplot.ChartMode ChartMode { get; set; }

        IWellDiagramInteractionSettings InteractionSettings { get; }

        IPolarPlotDrawingSettings PolarPlotDrawingSettings { get; }

        IHardCopySettings HardCopySettings { get; }

        bool Dirty { get; set; }

        Color MetalLossColor { get; }

        Color BuildUpColor { get; }

        IWellDiagramCrossSectionSettings DeserializeFromString(string xml);

        IWellDiagramCrossSectionSettings DeserializeFromFile(string fileName);
    }

    /// <summary>
    /// The data of a well diagram's cross section at a depth range: the pipes and tubes there and
    /// the radius curves measured in them, drawn on a polar plot.
    /// </summary>
    public interface IWellDiagramCrossSection : IDisposable
    {
        IWellDiagramCrossSectionSettings Settings { get; set; }

        bool Initialised { get; }

        IPolarPlot PolarPlot { get; set; }

        event Action<IEnumerable<ICylindricalSection>> DataChanged;

        IWellDiagramCrossSectionSettings CreateSettings(IWell well, AppConstants.Logplot.ChartMode chartMode, IWellDiagram diagram);

        IWellDiagramCrossSectionSettings CreateSettings(IWell well, AppConstants.Logplot.ChartMode chartMode, IWellDiagram diagram, IPlot logPlot,
            double topDepth, Scalar depthInterval, int maximumDataLevels, WellDiagramDisplaySettings displaySettings, IHighlightColorProvider highlightColorProvider);

        void PopulateData();

        void PlotInternalRadiusCurves(Graphics canvas);

        string PlotHeaderTitle { get; }

        IHardCopySettings HardCopySettings { get; }

        List<KeyValuePair<string, string>> GetFooterValues(ICompositablePlot plot);
    }

    /// <summary>The well diagrams kept for the wells.</summary>
    public interface IWellDiagramService
    {
        IEnumerable<IWellDiagram> GetDiagramsSortedByName(IWell well);
    }

    public interface IWellDiagramCrossSectionFactory
    {
        IWellDiagramCrossSection CreateWellDiagramCrossSection(IServiceContainer serviceContainer);
    }
}

namespace FENVITEC.IP.Services.Interfaces.Internal.WellDiagramCrossSection
{
    public interface IWellDiagramCrossSectionPlot
    {
    }

    public interface IWellDiagramCrossSectionPlotService
    {
    }

    public interface IWellDiagramCrossSectionInternalService
    {
    }
}

namespace FENVITEC.IP.Services.Interfaces.Charting
{
    public interface IFaciesShading
    {
    }

    public interface IRgbShading
    {
    }
}

namespace FENVITEC.IP.Services.Interfaces.LogPlot
{
    /// <summary>The open log plots.</summary>
    public interface ILogPlotManager
    {
        /// <summary>True while the log plot with that identity is open.</summary>
        bool IsPlotStillActive(System.Guid plotUniqueID);

        /// <summary>The open log plot with that identity; null when none is open.</summary>
        FENVITEC.IP.API.UI.LogPlot.IPlot FindLogPlot(System.Guid plotUniqueID);

        /// <summary>The depths at the top and bottom of the plot's window when it was last drawn.</summary>
        void GetLastOnScreenDepthsForPlot(FENVITEC.IP.API.UI.LogPlot.IPlot plot, out double topDepth, out double bottomDepth);
    }
}

namespace FENVITEC.IP.Services.Interfaces.Drawing
{
    /// <summary>A saved state of a canvas (transform, clip and quality settings), to restore later.</summary>
    public interface IGraphicsState
    {
    }

    public interface IPen
    {
        AppConstants.Gdi.Color Color { get; set; }

        AppConstants.Gdi.PenStyle Style { get; set; }
    }

    public interface IBrush
    {
        AppConstants.Gdi.Color Color { get; set; }
    }

    public interface IFont
    {
        AppConstants.Gdi.Color Color { get; set; }

        AppConstants.Gdi.FontStyles Style { get; set; }

        AppConstants.Gdi.FontPitch Pitch { get; set; }
    }

    /// <summary>A surface that plots draw on.</summary>
    public interface ICanvas
    {
        IGraphicsState Save();

        void Restore(IGraphicsState state);

        System.Drawing.Drawing2D.SmoothingMode SmoothingMode { get; set; }

        void TranslateTransform(float dx, float dy);

        void RotateTransform(float angle);

        /// <summary>Limits drawing to the rectangle given by its edges.</summary>
        void SelectClipRect(int left, int top, int right, int bottom);

        /// <summary>Lets drawing reach the whole surface again.</summary>
        void ClearClipPolygon();

        void PolyLine(System.Drawing.Pen pen, System.Drawing.Point[] points);
    }
}

namespace FENVITEC.IP.Services.Interfaces.Printing
{
    using System.Drawing;

    /// <summary>Where on a page a picture is printed: fitted into the printable area within margins.</summary>
    public interface IPrintLocationCalculator
    {
        Rectangle GetPrintRect(RectangleF printableArea, bool landscape, Rectangle sourceBounds);

        Rectangle GetPrintRect(RectangleF printableArea, bool landscape, Rectangle sourceBounds, float shortSideMarginHundredths, float longSideMarginHundredths);
    }
}

namespace FENVITEC.IP.Services.Interfaces.ZoneColors
{
    /// <summary>The colours zones are drawn in, by zone number.</summary>
    public interface IZoneColors
    {
        System.Drawing.Color GetDotNetColor(int zoneNumber);

        /// <summary>The colour of the zone as a Windows colour value (red in the low byte).</summary>
        int GetColor(int zoneNumber);
    }
}

namespace FENVITEC.IP.Services.Interfaces.Discriminator
{
    using System.Xml;
    using FENVITEC.IP.API;

    /// <summary>Makes discriminator sets, empty or read back from the XML they are saved as.</summary>
    public interface IDiscriminatorFactory
    {
        IDiscriminatorSet CreateDiscriminatorSet();

        IDiscriminatorSet ParseDiscriminatorSetFromXML(string xml);

        XmlNode SerializeDiscriminatorSetToXmlNode(IDiscriminatorSet discriminatorSet);

        IDiscriminatorSet DeserializeDiscriminatorSetFromXmlNode(XmlNode node);

        /// <summary>An empty list of regression discriminator sets.</summary>
        IRegressionDiscriminatorSets CreateRegressionDiscriminatorSets();
    }
}

namespace FENVITEC.IP.Services.Interfaces.ZoneDiscriminator
{
    using System.Collections.Generic;
    using FENVITEC.IP.API;

    /// <summary>Tells whether a sample of a curve set lies in one of the chosen zones.</summary>
    public interface IZoneDiscriminator
    {
        bool CheckDiscriminator(IZone zone, int depthIndex, int arrayIndex);
    }

    public interface IZoneDiscriminatorFactory
    {
        IZoneDiscriminator CreateZoneDiscriminator(ICurve depthCurve, ICurve arrayCurve, List<IZone> zones, double depthTolerance, int arrayIndexForFirstArrayEntry);
    }
}
