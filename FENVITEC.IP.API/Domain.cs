namespace FENVITEC.IP.API
{
    /// <summary>An object of the well data that the program shows by name.</summary>
    public interface IDomainObject
    {
        string DisplayName { get; }
    }
}

namespace FENVITEC.IP.API.UI.LogPlot
{
    /// <summary>A log plot window.</summary>
    public partial interface IPlot
    {
        /// <summary>Tells this plot from every other plot of the session.</summary>
        System.Guid UniqueID { get; }

        /// <summary>Draws the plot again.</summary>
        bool RefreshPlot();
    }
}

namespace FENVITEC.IP.API.UI.LogPlot
{
    /// <summary>What an image track of a plot shows: a tool's image, or its depth-matched spectra.</summary>
    public enum ImageAnalysisPlotType
    {
        ImageTool,
        Spectra
    }
}
