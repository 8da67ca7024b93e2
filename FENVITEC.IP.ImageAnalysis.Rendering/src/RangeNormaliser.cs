/*
 * Maps a value to the midpoint of the band it falls in, where the listed thresholds split 0..1
 * into equal bands, one more than there are thresholds.
 */
using System.Collections.Generic;

namespace FENVITEC.IP.ImageAnalysis.Rendering
{
    public class RangeNormaliser : FENVITEC.IP.Utils.INormaliser
    {
        private List<double> _ranges;
        public List<double> Ranges
        {
            get { return _ranges; }
            set { _ranges = value; }
        }

        public RangeNormaliser(List<double> ranges)
        {
            _ranges = ranges;
        }

        public double Normalise(double value)
        {
            double normalisedValue = 0d;
            double numRanges = _ranges.Count;
            // With two thresholds there are three bands, each one third wide.
            double normalisedRange = 1d / (numRanges + 1);

            if (numRanges > 0 && value != -999)
            {
                // Counts the leading thresholds the value meets or exceeds: with {10, 20}, 15
                // gives index 2 and 25 gives index 3.
                int currentSectionIndex = 1;
                foreach (double range in _ranges)
                {
                    double upperRange = (double)range;
                    if (value < upperRange)
                        break;
                    currentSectionIndex++;
                }

                // Index 2 of three bands gives (2 - 0.5) / 3 = 0.5.
                normalisedValue = (currentSectionIndex - 0.5) * normalisedRange;
            }
            else
            {
                // An empty list or -999 passes through unchanged.
                normalisedValue = value;
            }
            return normalisedValue;
        }

        /// <summary>
        /// Depth is ignored.
        /// </summary>
        public double Normalise(double value, double depth)
        {
            return this.Normalise(value);
        }
    }
}
