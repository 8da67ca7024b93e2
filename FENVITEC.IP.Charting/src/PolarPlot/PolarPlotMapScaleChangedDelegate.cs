/*
 * Signature for handlers that receive a polar plot map scale.
 */
namespace FENVITEC.IP.Charting.PolarPlot
{
    public delegate void PolarPlotMapScaleChangedDelegate(PolarPlotMapScale scale);
}
