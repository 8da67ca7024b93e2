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

    public interface IHardCopyPlot
    {
    }

    public interface ICompositablePlot
    {
    }
}

namespace FENVITEC.IP.Services.Interfaces.PolarPlot
{
    public interface IPolarPlot
    {
    }

    public interface IPolarPlotDrawingSettings
    {
    }

    public interface IPolarPlotRing
    {
    }
}

namespace FENVITEC.IP.Services.Interfaces.WellDiagram
{
    public interface IWellDiagramInteractionSettings
    {
    }

    public interface IWellDiagramCrossSectionSettings
    {
    }

    public interface IWellDiagramCrossSection
    {
    }

    public interface IWellDiagramCrossSectionFactory
    {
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
    public interface ILogPlotManager
    {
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
    public interface IZoneColors
    {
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
