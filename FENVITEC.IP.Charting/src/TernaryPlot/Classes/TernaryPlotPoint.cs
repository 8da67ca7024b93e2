/*
 * Extends PlotPointTriplet with WellDbNumber and Depth; a, b and c go to the base constructor, and
 * the two added properties are set only here.
 */
using FENVITEC.IP.Project;

namespace FENVITEC.IP.Charting.TernaryPlot.Classes
{
    public class TernaryPlotPoint : PRIRORA.Common.Charting.General.PlotPointTriplet
    {
        public int WellDbNumber { get; private set; }
        public double Depth { get; private set; }

        public TernaryPlotPoint(int wellDbNum, double depth, 
            double a, double b, double c)
            : base(a, b, c)
        {
            WellDbNumber = wellDbNum;
            Depth = depth;
        }
    }
}
