// The service interfaces that the cross plots of the charting part (032) name.
namespace FENVITEC.IP.Services.Interfaces.Internal.Histogram
{
    using System.Drawing;
    using FENVITEC.IP.Services.Interfaces.Drawing;

    /// <summary>A histogram drawn beside a cross plot, along one of its axes.</summary>
    public interface IHistogram
    {
        /// <summary>True while the histogram is drawn for a hard copy.</summary>
        bool IsHardCopyDrawing { get; set; }

        /// <summary>Draws the histogram into the destination on the canvas, inset by the margins.</summary>
        void Plot(Rectangle destination, ICanvas canvas, bool horizontal, bool showAxis, bool invert, bool showTitle, int leftMargin, int rightMargin);

        /// <summary>The histogram as last drawn, to stretch over a hard copy.</summary>
        Image MetafileGraphic { get; }
    }
}

namespace FENVITEC.IP.Services.Interfaces.Drawing
{
    /// <summary>Facts about the screen that drawings are sized for.</summary>
    public interface IDrawingService
    {
        int ScreenPixelsPerInch { get; }
    }
}

namespace FENVITEC.IP.Services.Interfaces.Discriminator
{
    using System.Collections.Generic;
    using FENVITEC.IP.API;

    /// <summary>The discriminator sets of a plot, found by their place in it.</summary>
    public interface IDiscriminatorSets : IList<IDiscriminatorSet>
    {
    }

    /// <summary>A discriminator set that picks the points a regression line is fitted to.</summary>
    public interface IRegressionDiscriminatorSet : IDiscriminatorSet
    {
    }

    /// <summary>The regression discriminator sets of a plot.</summary>
    public interface IRegressionDiscriminatorSets : IDiscriminatorSets
    {
    }
}

namespace FENVITEC.IP.Services.Interfaces.MineralSolver
{
    /// <summary>A mineral solver model of an interpretation.</summary>
    public interface IMineralSolverModel
    {
    }

    /// <summary>The multi-mineral solver interpretation of a well, with its models by number.</summary>
    public interface IMultiMineralSolverIntrp
    {
        IMineralSolverModel GetMineralSolverModel(int modelNumber);
    }
}

namespace FENVITEC.IP.Services.Interfaces.MiscLogAnalysis
{
    /// <summary>The miscellaneous log analyses (Pickett, Hingle ...) that cross plots draw.</summary>
    public interface IMiscLogAnalysisService
    {
    }
}
