/*
 * Signature for handlers that receive a polar plot map range.
 */
namespace FENVITEC.IP.Charting.PolarPlot
{
    public delegate void PolarPlotMapRangeChangedDelegate(PolarPlotMapRange range);
}
