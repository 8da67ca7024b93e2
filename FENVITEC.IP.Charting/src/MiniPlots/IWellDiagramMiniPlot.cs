namespace FENVITEC.IP.Charting.MiniPlots
{
    using FENVITEC.IP.API;
    using FENVITEC.IP.API.UI.LogPlot;
    using PRIRORA.Common.WellDiagrams.Data.Interfaces;

    /// <summary>
    /// WellDiagram mini-plot.
    /// </summary>
    public interface IWellDiagramMiniPlot : IMiniPlot
    {
        /// <summary>
        /// Sets the well and WellDiagram for the mini-plot and renders with default settings.
        /// </summary>
        /// <param name="well">The well to be rendered</param>
        /// <param name="wellDiagram">The WellDiagram to be rendered</param>
        void QuickSetup(IWell well, IWellDiagram wellDiagram);

        /// <summary>
        /// WellDiagram being rendered.
        /// </summary>
        IWellDiagram WellDiagram { get; }
    }
}
