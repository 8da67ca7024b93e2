// The cross-plot members of the API that the charting part (032) names. Its cross plots hold them
// as types only, so they carry no members yet.
namespace FENVITEC.IP.API.UI.CrossPlot
{
    /// <summary>The settings of a cross plot.</summary>
    public interface ICrossPlotSettings
    {
    }

    /// <summary>A well of a cross plot: the well with the curves on the plot's axes.</summary>
    public interface ICrossPlotWell
    {
    }
}

namespace FENVITEC.IP.API.UI.CrossPlot.Internal
{
    /// <summary>Something a cross plot draws: axes, labels, areas, user lines and overlays.</summary>
    public interface ICrossPlotRenderable
    {
    }

    /// <summary>A mouse interaction of a cross plot window.</summary>
    public interface ICrossPlotInteractor
    {
    }

    /// <summary>Graphics that a module adds to a cross plot.</summary>
    public interface ICrossPlotGraphics
    {
    }

    /// <summary>Graphics that a module adds to a well of a cross plot.</summary>
    public interface ICrossPlotWellGraphics
    {
    }
}
