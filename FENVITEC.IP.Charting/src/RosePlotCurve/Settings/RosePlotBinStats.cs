/*
 * Computes the minimum, maximum, mean and sample standard deviation of the angles stored in a
 * RosePlotBins set. Each method walks every bin, sub-bin and value. A zoneNumber of 0 or more
 * keeps only sub-bins with that ZoneIndex, while the default of -1 takes all of them, and strike
 * mode drops angles of 180 or more. Sub-bin visibility is not consulted, and each method returns
 * -999 when no angle qualifies.
 */
using FENVITEC.IP.Charting.PolarPlot;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.Charting.RosePlotCurve.Settings
{
    public class RosePlotBinStats
    {
        public RosePlotBinStats()
        {
        }

        public double MaximumValue(RosePlotBins bins, bool strikeMode, int zoneNumber = -1)
        {
            // double.MaxValue marks that no angle has been seen yet; the first angle replaces it,
            // and later angles replace it only when they are larger.
            double maximumValue = double.MaxValue;

            foreach (RosePlotBin bin in bins)
            {
                foreach (RosePlotSubBin subBin in bin.SubBins)
                {
                    if (subBin.ZoneIndex != zoneNumber && zoneNumber >= 0)
                        continue;

                    foreach (SinglePolarPlotValue value in subBin.Values)
                    {
                        // When strikeMode is set, angles of 180 or more are skipped, so of a
                        // STRIKE pair built by RosePlotBins such as 30 and 210, only 30 counts.
                        if (strikeMode && value.Angle.Value >= 180)
                            continue;

                        if (maximumValue == double.MaxValue || value.Angle.Value > maximumValue)
                            maximumValue = value.Angle.Value;
                    }
                }
            }

            if (maximumValue == double.MaxValue)
                maximumValue = -999;

            return maximumValue;
        }

        public double MinimumValue(RosePlotBins bins, bool strikeMode, int zoneNumber = -1)
        {
            // double.MinValue plays the same not-yet-seen role here that double.MaxValue plays in
            // MaximumValue.
            double minimumValue = double.MinValue;

            foreach (RosePlotBin bin in bins)
            {
                foreach (RosePlotSubBin subBin in bin.SubBins)
                {
                    if (subBin.ZoneIndex != zoneNumber && zoneNumber >= 0)
                        continue;

                    foreach (SinglePolarPlotValue value in subBin.Values)
                    {
                        if (strikeMode && value.Angle.Value >= 180)
                            continue;

                        if (minimumValue == double.MinValue || value.Angle.Value < minimumValue)
                            minimumValue = value.Angle.Value;
                    }
                }
            }

            if (minimumValue == double.MinValue)
                minimumValue = -999;

            return minimumValue;
        }

        public double MeanValue(RosePlotBins bins, bool strikeMode, int zoneNumber = -1)
        {
            double meanValue = -999;
            double sum = 0;
            int i = 0;

            foreach (RosePlotBin bin in bins)
            {
                foreach (RosePlotSubBin subBin in bin.SubBins)
                {
                    if (subBin.ZoneIndex != zoneNumber && zoneNumber >= 0)
                        continue;

                    foreach (SinglePolarPlotValue value in subBin.Values)
                    {
                        if (strikeMode && value.Angle.Value >= 180)
                            continue;

                        sum += value.Angle.Value;
                        ++i;
                    }
                }
            }

            // The mean is formed only when at least one angle was counted; for example, 10, 20 and
            // 30 give 20.
            if (i > 0)
                meanValue = sum / i;

            return meanValue;
        }

        public double StdDevValue(RosePlotBins bins, bool strikeMode, int zoneNumber = -1)
        {
            // This guard uses TotalBinPopulation, which counts the visible sub-bins of every zone,
            // while the loop below applies its own zone and strike filters.
            if (bins.TotalBinPopulation > 0)
            {
                double n = 0;
                double sum = 0;
                double sumTot = 0;

                foreach (RosePlotBin bin in bins)
                {
                    foreach (RosePlotSubBin subBin in bin.SubBins)
                    {
                        if (subBin.ZoneIndex != zoneNumber && zoneNumber >= 0)
                            continue;

                        foreach (SinglePolarPlotValue value in subBin.Values)
                        {
                            if (strikeMode && value.Angle.Value >= 180)
                                continue;

                            sumTot += value.Angle.Value;
                            sum += value.Angle.Value * value.Angle.Value;
                            ++n;
                        }
                    }
                }

                // Uses the n-1 sample formula sqrt(|n*Σx² - (Σx)²| / (n(n-1))). For 10, 20 and 30:
                // n=3, Σx²=1400 and Σx=60, so (4200-3600)/6 = 100 and the result is 10. A single
                // angle gives 0, and no angles give -999.
                if (n == 1)
                    return 0;
                else if (n > 1)
                    return System.Math.Sqrt(System.Math.Abs(n * sum - System.Math.Pow(sumTot, 2)) / (n * (n - 1)));
            }

            return -999;
        }
    }
}
