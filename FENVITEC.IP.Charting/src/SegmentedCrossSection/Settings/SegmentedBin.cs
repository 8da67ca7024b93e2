/*
 * A bin for the segmented cross section: a plot point that carries a list of single plot values.
 * Its starting Value is the number passed to the constructor.
 */
using System.Collections.Generic;
using FENVITEC.IP.Charting.SegmentedPlot;

namespace FENVITEC.IP.Charting.SegmentedCrossSection.Settings
{
    public class SegmentedBin : SegmentedPlotPoint
    {
        private List<FENVITEC.IP.Charting.SegmentedPlot.SingleSegmentedPlotValue> _values = new List<FENVITEC.IP.Charting.SegmentedPlot.SingleSegmentedPlotValue>();

        /// <summary>
        /// The count becomes the starting Value through the base constructors. PopulateBins passes
        /// an empty list's count, so each bin starts at 0.
        /// </summary>
        public SegmentedBin(int count) : base(count)
        {
        }

        /// <summary>
        /// The getter returns the bin's own list object, so callers add to it directly, as
        /// PopulateBins does with AddRange.
        /// </summary>
        public List<FENVITEC.IP.Charting.SegmentedPlot.SingleSegmentedPlotValue> Values
        {
            get
            {
                return _values;
            }
        }
    }
}
