namespace FENVITEC.IP.Charting.MiniPlots
{
    using FENVITEC.IP.API;

    /// <summary>
    /// PieChart mini-plot.
    /// </summary>
    public interface IPieChartMiniPlot : API.UI.LogPlot.IMiniPlot
    {
        /// <summary>
        /// Sets the well and curve for the mini-plot and renders with default settings. The well and
        /// curve defined are used to generate a default {see IMiniPlotDrawingSettings}
        /// </summary>
        /// <param name="well">The well to be rendered</param>
        /// <param name="curve">The curve to be rendered</param>
        void QuickSetup(IWell well, ICurve curve);
    }
}
