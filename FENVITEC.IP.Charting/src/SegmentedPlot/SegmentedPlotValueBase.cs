/*
 * This is the base for plot values, with a settable Value and Count. The constructor sets only
 * Value, so Count starts at 0.
 */
namespace FENVITEC.IP.Charting.SegmentedPlot
{
    public abstract class SegmentedPlotValueBase
    {
        public SegmentedPlotValueBase(double value)
        {
            this.Value = value;
        }
        public double Value { get; set; }
        public int Count { get; set; }
    }
}
