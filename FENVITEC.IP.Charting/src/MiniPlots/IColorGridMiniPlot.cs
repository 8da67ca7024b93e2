namespace FENVITEC.IP.Charting.MiniPlots
    {
    using FENVITEC.IP.Charting.ColorGridPlots;

    /// <summary>
    /// Interface for any new MiniPlotBase or other IMiniPlot
    /// which displays a ColorGrid.
    /// </summary>
    public interface IColorGridMiniPlot : API.UI.LogPlot.IMiniPlot
        {
        /// <summary>
        /// Updates the ColorGrid, and the plot drawing if needed.
        /// </summary>
        void UpdatePlot();
        }
    }
