/*
 * A concrete plot point that passes its initial value to the shared base.
 */
namespace FENVITEC.IP.Charting.SegmentedPlot
{
    public class SegmentedPlotPoint: SegmentedPlotValueBase
    {
        public SegmentedPlotPoint(double value) : base(value) { }
    }
}
