/*
 * Holds the start and end points of a straight cross-plot segment.
 */
namespace FENVITEC.IP.Charting.CrossPlot
{
    public class CrossPlotLine
    {
        public CrossPlotPoint StartPoint { get; set; }
        
        public CrossPlotPoint EndPoint { get; set; }
    }
}
