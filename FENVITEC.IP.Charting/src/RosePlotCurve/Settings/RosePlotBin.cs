/*
 * Holds one angular sector of a rose plot, split into sub-bins that each collect polar values.
 * RosePlotBins creates the bins and sub-bins and then routes each accepted sample here through
 * AddValue. Populations count only sub-bins whose ShowBin is set, so hidden zones drop out of bin
 * totals and cumulative sums.
 */
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.Charting.PolarPlot;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.Charting.RosePlotCurve.Settings
{
    public class RosePlotBin : PolarPlotPoint
    {
        private List<RosePlotSubBin> subBins = new List<RosePlotSubBin>();

        public List<RosePlotSubBin> SubBins {
            get {
                return subBins;
            }
        }

        public Angle Width {
            get;
            private set;
        }

        /// <summary>
        /// Sums SubBinPopulation over visible sub-bins only; an empty sub-bin list gives 0.
        /// </summary>
        public int BinPopulation {
            get {
                int binPopulation = 0;

                foreach (RosePlotSubBin subBin in subBins)
                {
                    if (!subBin.ShowBin)
                        continue;

                    binPopulation += subBin.SubBinPopulation;
                }

                return binPopulation;
            }
        }

        /// <summary>
        /// Returns the visible population of sub-bins 0 through subBinIndex inclusive, or -1 when
        /// the index is past the end. For example, populations 3 (shown), 2 (hidden) and 4 (shown)
        /// give 3 for index 1 and 7 for index 2.
        /// </summary>
        public int GetCumulativePopulation(int subBinIndex)
        {
            if (subBinIndex >= subBins.Count)
                return -1;

            int cumPopulation = 0;

            for (int i = 0; i <= subBinIndex; ++i) {
                if (!subBins[i].ShowBin)
                    continue;

                cumPopulation += subBins[i].SubBinPopulation;
            }

            return cumPopulation;
        }

        public RosePlotBin(Angle angle, Angle width) : base(angle, angle.Value)
        {
            Width = width;
        }

        /// <summary>
        /// With no segmentation the value goes to sub-bin 0, which CreateBins must already have
        /// added. In zone mode the value is dropped without notice when there is no zone set, when
        /// no zone is found at value.Value taken as depth, or when no sub-bin has that zone index.
        /// </summary>
        public void AddValue(IRosePlotCurveSettings settings, SinglePolarPlotValue value)
        {
            switch (settings.RoseSegmentationStyle)
            {
                case AppConstants.Plots.RosePlot.BinSegmentationStyle.NONE:
                default:
                    subBins[0].Values.Add(value);
                    break;
                case AppConstants.Plots.RosePlot.BinSegmentationStyle.ZONE:
                    if (settings.ZoneSet == null)
                        return;

                    IZone zone = settings.ZoneSet.GetZoneAtDepth(value.Value);
                    if (zone == null)
                        return;

                    RosePlotSubBin subBin = subBins.Find(x => x.ZoneIndex == zone.ZoneIndex);
                    if (subBin != null)
                        subBin.Values.Add(value);

                    break;
            }
        }
    }
}
