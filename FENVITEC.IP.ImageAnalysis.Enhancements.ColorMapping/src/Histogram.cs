/*
 * Counts values into fixed-width bins over a given range, then groups those bins into 256 display
 * bins of roughly equal population between the 1st and 99th percentile bins. The expected order
 * is: construct, AddValue for each sample, CalculateCumulative, CalculateNumberOfActualBins, then
 * AssignPaletteBins, after which GetDisplayBinNumber and GetBinValue answer lookups. firstBin and
 * lastBin, set by the percentile step, bound the span the palette pass walks. Each display bin
 * records the value range it covers, so a value can be matched to it.
 */
using System;
using System.Collections.Generic;

namespace FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping
{
    public class Histogram
    {
        /// <summary>
        /// One counting bin: Cumulative is the running total up to and including it, and PaletteBin
        /// is the display bin it was given.
        /// </summary>
        protected class Bin
        {
            private int count = 0;
            private int cumulative = 0;
            private int paletteBin = 0;
            private double minValue;
            private double maxValue;

            public int Count { get => count; set => count = value; }
            public int Cumulative { get => cumulative; set => cumulative = value; }
            public int PaletteBin { get => paletteBin; set => paletteBin = value; }
            public double MinValue { get => minValue; set => minValue = value; }
            public double MaxValue { get => maxValue; set => maxValue = value; }
        }

        /// <summary>
        /// Display bin count; maxNumberOfBins is the divisor for each display bin's share of the
        /// population.
        /// </summary>
        private int numberDisplayedBins = 256;
        private int maxNumberOfBins = 256;

        private List<Bin> bins = new List<Bin>();
        private List<Double> dataBuffer = new List<double>();
        private List<Bin> displayBins = new List<Bin>();

        private double minValue;
        private double maxValue;
        private double range;
        private double lowerLimit = 1.0;
        private double upperLimit = 99.0;

        private int maxBinCount;
        private int firstBin;
        private int lastBin;
        private int numberOfBins;
        private FastHistogramMethods histogramMethod;
        private double percent1Value;
        private double percent99Value;
        private bool isValid = false;

        public Histogram()
        {
        }

        public Histogram(double minValue, double maxValue, FastHistogramMethods histogramMethod)
        {
            this.minValue = minValue;
            this.maxValue = maxValue;
            this.percent1Value = minValue;
            this.percent99Value = maxValue;
            this.range = maxValue - minValue;
            this.histogramMethod = histogramMethod;
            
            // One bin per unit of range, with at least 256: range 0 to 1000 gives 1001 bins, and 0
            // to 10 gives 256.
            numberOfBins = (int)(maxValue - minValue + 1);
            if (numberOfBins < 256) { numberOfBins = 256; }

            // If allocation fails, the count is halved once; a second failure leaves the histogram
            // invalid.
            if (!this.CreateBins())
            {
                this.numberOfBins = this.numberOfBins / 2;
                if (!this.CreateBins())
                    this.isValid = false;
                else
                    this.isValid = true;
            }
            else
            {
                this.isValid = true;
            }
            this.firstBin = 0;
            // lastBin is one past the last index until CalculateNumberOfActualBins sets it to a
            // real index.
            this.lastBin = this.numberOfBins;

        }

        /// <summary>As above, with the number of bins given.</summary>
        public Histogram(double minValue, double maxValue, int numberOfBins, FastHistogramMethods histogramMethod)
            : this(minValue, maxValue, histogramMethod)
        {
            // The given count replaces the one the chained constructor chose, and the bins are
            // built again; a count of zero or less makes the histogram invalid.
            this.numberOfBins = numberOfBins;
            this.isValid = numberOfBins > 0 && this.CreateBins();
            this.lastBin = this.numberOfBins;
        }

        /// <summary>The start of the value range the bins cover.</summary>
        public double GetActualStart => minValue;

        /// <summary>The end of the value range the bins cover.</summary>
        public double GetActualEnd => maxValue;

        /// <summary>Where a view draws the start of the value axis, in its pixels.</summary>
        public System.Drawing.PointF Origin { get; set; }

        /// <summary>The length in pixels of the value axis as a view draws it.</summary>
        public float XAxisWidth { get; set; }

        private bool CreateBins()
        {
            // Any exception while filling empties the list and reports failure.
            this.bins.Clear();
            try
            {
                for (int i = 0; i < this.numberOfBins; i++)
                {
                    this.bins.Add(new Bin());
                }
                return true;
            }
            catch
            {
                this.bins.Clear();
                return false;
            }
        }


        private bool CreateDisplayBins()
        {
            this.displayBins.Clear();
            try
            {
                for (int i = 0; i < this.numberDisplayedBins; i++)
                {
                    this.displayBins.Add(new Bin());
                }
                return true;
            }
            catch
            {
                this.displayBins.Clear();
                return false;
            }
        }

        public void AddValue(double value)
        {
            // Values outside the range get no bin and are dropped.
            Bin bin = this.GetBin(value);
            if (bin != null)
            {
                this.GetBin(value).Count += 1;
            }
        }

        public int GetBinValue(double value)
        {
            int binVal = 0;
            int binNo = this.GetBinNumber(value);
            if (binNo >= 0)
            {
                // Out-of-range values give 0, and bins outside the percentile span take the
                // palette bin of the nearer end.
                if (binNo < firstBin) { binVal = this.bins[firstBin].PaletteBin; }
                else if (binNo > lastBin) { binVal = this.bins[lastBin].PaletteBin; }
                else { binVal = this.bins[binNo].PaletteBin; }
            }
            return binVal;
        }

        public void CalculateCumulative()
        {
            // Counts 3, 0, 2 give cumulative 3, 3, 5, so the last bin's cumulative is the total of
            // counted values.
            int runningTotal = 0;
            this.maxBinCount = 0;
            foreach (Bin bin in this.bins)
            {
                runningTotal += bin.Count;
                if (bin.Count > this.maxBinCount) { this.maxBinCount = bin.Count; }
                bin.Cumulative = runningTotal;
            }
        }

        public void AssignPaletteBins()
        {
            this.AssignPaletteEqualArea();
        }

        private void AssignPaletteEqualArea()
        {
            if (this.CreateDisplayBins())
            {
                this.displayBins[0].MinValue = this.minValue;
                this.displayBins[this.numberDisplayedBins - 1].MaxValue = this.maxValue;
                // The population between the percentile bins is split 256 ways: cumulative 0 at
                // firstBin and 512 at lastBin give 2 per display bin, so the thresholds run 2, 4,
                // 6 and so on.
                double areaPerBin = (double)(this.bins[this.lastBin].Cumulative - this.bins[this.firstBin].Cumulative) / this.maxNumberOfBins;

                int displayBinNumber = 0;
                int binNumber = this.firstBin;
                double displayBinCumulative = this.bins[this.firstBin].Cumulative + areaPerBin;
                this.displayBins[displayBinNumber].MaxValue = this.percent1Value;
                while (displayBinNumber < this.numberDisplayedBins)
                {
                    // Source bins below the threshold join the current display bin, and the bin
                    // that reaches it joins too. binNumber then moves on, so each display bin
                    // takes at least one source bin even when one source bin holds more than one
                    // share.
                    while (this.bins[binNumber].Cumulative < displayBinCumulative && binNumber < this.lastBin)
                    {
                        this.bins[binNumber].PaletteBin = displayBinNumber;
                        binNumber++;
                    }
                    this.bins[binNumber].PaletteBin = displayBinNumber;
                    // The display bin's upper value is the left edge of its last source bin, found
                    // by scaling the bin index over the full range; the next display bin starts
                    // from this value.
                    this.displayBins[displayBinNumber].MaxValue = (double)binNumber/ (double)this.numberOfBins * (this.maxValue - this.minValue) + this.minValue;
                    displayBinNumber++;
                    if (displayBinNumber < this.numberDisplayedBins)
                    {
                        this.displayBins[displayBinNumber].MinValue = this.displayBins[displayBinNumber - 1].MaxValue;
                        this.displayBins[displayBinNumber].MaxValue = this.displayBins[displayBinNumber].MinValue;
                    }
                    displayBinCumulative = displayBinCumulative + areaPerBin;
                    binNumber++;
                    // Stops when the source bins run out, leaving the later display bins as they
                    // were built.
                    if (binNumber >= this.numberOfBins) { break; }
                }
            }
        }

        private Bin GetBin(double value)
        {
            int binNo = this.GetBinNumber(value);
            if (binNo >= 0)
            {
                return this.bins[this.GetBinNumber(value)];
            }
            else
            {
                return null;
            }
        }

        private int GetBinNumber(double value)
        {
            if (value < this.minValue) { return -1; }
            if (value > this.maxValue) { return -1; }
            int binNumber = 0;
            if (range > 0)
            {
                // Bin = floor((value - min) / range * bins): range 0 to 255 with 256 bins puts 100
                // in bin 100, and 255 in 256, which is clamped to 255 below. A zero range puts
                // every value in bin 0.
                binNumber = Convert.ToInt32(Math.Floor((value - this.minValue) / this.range * this.numberOfBins));
            }
            if (binNumber < 0) { binNumber = 0; }
            if (binNumber >= this.numberOfBins) { binNumber = this.numberOfBins - 1; }
            return binNumber;
        }


        /// <summary>
        /// Needs AssignPaletteBins first, because displayBins is empty until then.
        /// </summary>
        public int GetDisplayBinNumber(double value)
        {
            if (value < this.displayBins[0].MinValue) { return 0; }
            if (value > this.displayBins[this.numberDisplayedBins - 1].MaxValue) { return this.numberDisplayedBins-1; }
            if (this.histogramMethod == FastHistogramMethods.EqualBins)
            {
                int bin = 0;
                if (range > 0)
                {
                    // EqualBins ignores the palette ranges and splits the full range into 256
                    // equal parts.
                    bin = Convert.ToInt32(Math.Floor((value - this.minValue) / this.range * this.numberDisplayedBins));
                }
                if (bin > this.numberDisplayedBins - 1) { bin = this.numberDisplayedBins - 1; }
                return bin;
            }
            else
            {
                // Adjacent display bins share an edge value, so the lower-numbered bin wins there;
                // -1 is returned when no range holds the value.
                for (int i = 0; i < this.numberDisplayedBins; i++)
                {
                    if (this.displayBins[i].MinValue <= value && this.displayBins[i].MaxValue >= value)
                    {
                        return i;
                    }
                }
            }
            return -1;

        }

        public bool IsValid => isValid;

        public bool CalculateNumberOfActualBins()
        {
            double nPixelsLow;
            double nPixelsHigh;
            double sPercent;
            this.firstBin = 0;
            this.lastBin = this.numberOfBins - 1;
            double cumulativeTotal = this.bins[this.numberOfBins - 1].Cumulative;
            // With 1000 counted values, the first bin is the lowest whose cumulative reaches 10,
            // and the last is the highest whose cumulative does not pass 990.
            sPercent = cumulativeTotal / 100;
            nPixelsLow = lowerLimit * sPercent;
            nPixelsHigh = upperLimit * sPercent;
            while (this.bins[this.firstBin].Cumulative < nPixelsLow)
            {
                if (this.firstBin < this.lastBin)
                    this.firstBin++;
                else
                    break;
            }
            while (this.bins[this.lastBin].Cumulative > nPixelsHigh && this.lastBin > this.firstBin)
            {
                this.lastBin--;
            }
            // These are the left edges of those bins, in value terms.
            this.percent1Value = (double)this.firstBin / (double)this.numberOfBins * (this.maxValue - this.minValue) + this.minValue;
            this.percent99Value = (double)this.lastBin / (double)this.numberOfBins * (this.maxValue - this.minValue) + this.minValue;
            if (this.firstBin > this.numberOfBins - 3)
            {
                this.firstBin = this.numberOfBins - 3;
            }
            if (this.lastBin < this.firstBin)
            {
                this.lastBin = this.firstBin + 3;
            }
            if (this.firstBin < 0) { this.firstBin = 0; }
            if (this.lastBin > this.numberOfBins - 1) { this.lastBin = this.numberOfBins - 1; }
            this.maxBinCount = 0;
            for (int i = this.firstBin; i <= this.lastBin; i++)
            {
                if (this.bins[i].Count > this.maxBinCount) { this.maxBinCount = this.bins[i].Count; }
            }
            // lastBin must be at least 256 above firstBin. Since lastBin is at most numberOfBins -
            // 1, a histogram of 256 bins or fewer always fails here and becomes invalid.
            if (lastBin - firstBin < this.numberDisplayedBins) { this.isValid = false; return false; }
            return true;
        }
    }
}
