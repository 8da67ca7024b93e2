/*
 * Builds a count histogram of values between a fixed minimum and maximum and turns it into 256
 * palette bins of roughly equal population, so each colour covers about the same number of
 * samples. Values are added or removed one at a time. CalculateCumulative must then fill the
 * running totals, and CalculateNumberOfActualBins may trim the 1st and 99th percentile tails from
 * the span. AssignPaletteBins splits that span into equal-area palette bins and display-bin edges,
 * which GetBinValue and GetDisplayBinNumber then read; before it runs they see palette bin 0 or an
 * empty display list.
 */
using System;
using System.Collections.Generic;

namespace FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping
{
  public class HistogramData
  {
    #region members

    /// <summary>
    /// Number of palette and display bins, and also the smallest number of source bins the
    /// constructor allows.
    /// </summary>
    private const int maxNumberOfBins = 256;

    private double minValue = 0;
    private double maxValue = 0;
    private double range = 0;
    private int maxBinCount = 0;
    private int firstBin = 0;
    private int lastBin = 0;
    private int numberOfBins = 0;
    private FastHistogramMethods histogramMethod;
    private double percent1Value = 0;
    private double percent99Value = 0;
    private bool isValid = false;

    private List<Bin> bins = new List<Bin>();
    private List<double> dataBuffer = new List<double>();
    private List<Bin> displayBins = new List<Bin>();

    private int totalValues = 0;
    /// <summary>
    /// Display bin that answered the last lookup, used by GetDisplayBinNumber as a starting point;
    /// -1 means nothing is cached.
    /// </summary>
    private int lastDisplayedBin = -1;

    /// <summary>
    /// Percentages of the total count that CalculateNumberOfActualBins cuts from the low and high
    /// ends.
    /// </summary>
    private double lowerLimit = 1.0;
    private double upperLimit = 99.0;

    #endregion

    #region constructors

    public HistogramData() { }

    public HistogramData(double minValue, double maxValue, FastHistogramMethods histogramMethod) {
      this.minValue = minValue;
      this.maxValue = maxValue;
      this.percent1Value = minValue;
      this.percent99Value = maxValue;

      this.range = maxValue - minValue;
      this.histogramMethod = histogramMethod;
      // One source bin per unit of range, at least 256: min 0 and max 1000 give 1001 bins, while
      // min 0 and max 10 give 11, raised to 256.
      this.numberOfBins = (int)(maxValue - minValue + 1);
      if (this.numberOfBins < maxNumberOfBins) this.numberOfBins = maxNumberOfBins;

      // A failed allocation is retried once at half the count; if that also fails the histogram is
      // marked invalid.
      if (!CreateBins()) {
        this.numberOfBins = this.numberOfBins/2;
        if (!CreateBins())
          this.isValid = false;
        else this.isValid = true;
      } else this.isValid = true; ;
      this.firstBin = 0;
      this.lastBin = this.numberOfBins - 1;
      this.totalValues = 0;
      this.lastDisplayedBin = -1;

    }

    #endregion

    #region methods

    /// <summary>
    /// Creates a series of bins of the same size.
    /// Sizes can be in the hundreds of thousands.
    /// </summary>
    private bool CreateBins() {
      this.bins.Clear();
      try {
        // Any exception while adding, such as running out of memory for a large count, leaves the
        // list empty and reports failure to the constructor.
        for (int i = 0; i < this.numberOfBins; i++) this.bins.Add(new Bin());
        return true;
      } catch {
        this.bins.Clear();
        return false;
      }
    }

    private bool CreateDisplayBins() {
      this.displayBins.Clear();
      try {
        for (int i = 0; i < maxNumberOfBins; i++) this.displayBins.Add(new Bin());
        this.lastDisplayedBin = -1;
        return true;
      } catch {
        this.displayBins.Clear();
        return false;
      }
    }

    /// <summary>
    /// Values outside minValue..maxValue fall in no bin and are ignored without changing the total.
    /// </summary>
    public void AddValue(double value) {
      Bin bin = GetBin(value);
      if (bin != null) {
        bin.Count++;
        this.totalValues++;
        isValid = true;
      }
    }

    public void RemoveValue(double value) {
      Bin bin = GetBin(value);
      if (bin != null) {
        // A count never drops below zero, so removing a value from an empty bin leaves the totals
        // unchanged.
        if (bin.Count > 0) {
          bin.Count--;
          this.totalValues--;
        }
        isValid = true;
      }
    }

    /// <summary>
    /// Returns the palette bin of the value's source bin; bins before firstBin or after lastBin
    /// take the palette bin at that edge, and out-of-range values give 0.
    /// </summary>
    public int GetBinValue(double value) {
      int colorBin = 0;
      int bin = GetBinNumber(value);
      if (bin >= 0) {
        if (bin < firstBin) colorBin = this.bins[firstBin].PaletteBin; else
          if (bin > lastBin) colorBin = this.bins[lastBin].PaletteBin;
          else colorBin = this.bins[bin].PaletteBin;
      }
      return colorBin;
    }

    /// <summary>
    /// Running totals make bin i's Cumulative the number of values in bins 0..i, which both the
    /// percentile trim and the equal-area split read; palette bins are reset here, so
    /// AssignPaletteBins must follow.
    /// </summary>
    public void CalculateCumulative() {
      int cumulativeCount = 0;
      maxBinCount = 0;
      foreach (Bin bin in this.bins) {
        bin.PaletteBin = 0;
        bin.Cumulative = 0;
        cumulativeCount += bin.Count;
        if (bin.Count > maxBinCount) maxBinCount = bin.Count;
        bin.Cumulative = cumulativeCount;
      }
    }

    public void AssignPaletteBins() {
      AssignPaletteEqualArea();
      lastDisplayedBin = -1;
    }

    private void AssignPaletteEqualArea() {
      if (CreateDisplayBins()) {
        this.displayBins[0].MinValue = minValue;
        this.displayBins[255].MaxValue = maxValue;
        // Each palette bin should hold this many values: 2560 values between the first and last
        // source bins give 10 per palette bin.
        double areaPerBin = (double)(bins[lastBin].Cumulative - bins[firstBin].Cumulative) / maxNumberOfBins;
        int colorBin = 0;

        double cumulative = bins[firstBin].Cumulative + areaPerBin;
        
        this.displayBins[colorBin].MaxValue = percent1Value;
        for (int i = firstBin; (colorBin < maxNumberOfBins) && (i < numberOfBins); i++) {
          // Source bins go to the current palette bin until the running count reaches its target;
          // the i < lastBin test stops the walk at lastBin.
          while ((bins[i].Cumulative < cumulative) && (i < lastBin)) { bins[i].PaletteBin = colorBin; i++; }
          bins[i].PaletteBin = colorBin;
          this.displayBins[colorBin].MaxValue = i * (maxValue - minValue) / numberOfBins + minValue;
          // The display edge is the lower edge of source bin i: with min 0, max 1000 and 1001
          // bins, i = 500 gives about 499.5.
          this.displayBins[colorBin].MaxValue = i / (double)numberOfBins * (maxValue - minValue) + minValue;

          colorBin++;
          if (colorBin < maxNumberOfBins) {
            // Each display bin starts where the previous one ended, so the edges form the
            // ascending series that GetDisplayBinNumber scans.
            this.displayBins[colorBin].MinValue = this.displayBins[colorBin - 1].MaxValue;
            this.displayBins[colorBin].MaxValue = this.displayBins[colorBin].MinValue;
          }
          cumulative += areaPerBin;
        }
        // Ending the last display bin at maxValue lets every in-range value find a bin.
        this.displayBins[255].MaxValue = maxValue;
      }
    }

    private Bin GetBin(double value) {
      int binNumber = GetBinNumber(value);
      if (binNumber >= 0) return this.bins[binNumber];
      return null;
    }

    private int GetBinNumber(double value) {
      if (value < minValue) return -1;
      if (value > maxValue) return -1;

      int binNumber = 0;
      // Scales the offset to the bin count: with min 0, max 255 and 256 bins, 100 gives
      // floor(100.39) = 100, and 255 gives 256, clamped to 255. A zero range puts every value in
      // bin 0.
      if (this.range > 0) binNumber = Convert.ToInt32(Math.Floor((value - this.minValue) / this.range * this.numberOfBins));
      if (binNumber < 0) binNumber = 0;
      if (binNumber >= numberOfBins) binNumber = numberOfBins - 1;
      return binNumber;
    }

    public int GetDisplayBinNumber(double value) {
      if (value < displayBins[0].MinValue) return 0;
      if (value > displayBins[255].MaxValue) return 255;
      if (histogramMethod == FastHistogramMethods.EqualBins) {
        int binNumber = 0;
        // EqualBins ignores the equal-area edges and divides the range linearly; a value equal to
        // maxValue is clamped to 255.
        if (this.range > 0) binNumber = Convert.ToInt32(Math.Floor((value - this.minValue) / this.range * maxNumberOfBins));
        if (binNumber > 255) binNumber = 255;
        return binNumber;
      }

      int displayBin = 0;
      // The cached bin answers repeated nearby lookups; a value above it starts the scan there,
      // and a value below it rescans from 0.
      if (lastDisplayedBin != -1) {
        if (displayBins[lastDisplayedBin].MinValue <= value && displayBins[lastDisplayedBin].MaxValue >= value) return lastDisplayedBin;
        if (displayBins[lastDisplayedBin].MaxValue < value) displayBin = lastDisplayedBin;
      }

      for (int bin = displayBin; bin < maxNumberOfBins; bin++) {
        if (displayBins[bin].MaxValue >= value) {
          this.lastDisplayedBin = bin;
          return bin;
        }
      }
      // Reached only when no edge compares at least equal to the value, which the checks above
      // leave to a NaN.
      return -1;
    }

    #endregion

    #region properties

    public bool IsValid { get { return isValid; } }

    #endregion



    /// <summary>
    /// Trims the source span to the bins between the 1st and 99th percentile of the count;
    /// CalculateCumulative must run first. Returns false and marks the histogram invalid when even
    /// the full span is under 256 bins wide, as with a 256-bin histogram.
    /// </summary>
    public bool CalculateNumberOfActualBins() {
      firstBin = 0;
      lastBin = numberOfBins - 1;
      // With 10000 values onePercent is 100, so firstBin moves to the first bin whose running
      // count reaches 100 and lastBin back to the last one at or under 9900.
      double onePercent = bins[numberOfBins-1].Cumulative / 100.0;
      double lowerBounds = lowerLimit * onePercent;
      double upperBounds = upperLimit * onePercent;

      while ((bins[firstBin].Cumulative < lowerBounds) && (firstBin < lastBin))
        firstBin++;
      while ((bins[lastBin].Cumulative > upperBounds) && (lastBin > firstBin))
        lastBin--;
      // Values at the lower edges of the two edge bins, taken before the clamping below.
      percent1Value  = firstBin / (double)this.numberOfBins * (maxValue - minValue) + minValue;
      percent99Value = lastBin / (double)this.numberOfBins * (maxValue - minValue) + minValue;
      
      if (firstBin > numberOfBins - 3) firstBin = numberOfBins - 3;
      if (lastBin < firstBin) lastBin = firstBin + 3;
      if (firstBin < 0) firstBin = 0;
      if (lastBin > numberOfBins - 1) lastBin = numberOfBins - 1;
      // A trimmed span narrower than the 256 palette bins is given up in favour of the full span.
      if ((lastBin - firstBin) < maxNumberOfBins) {
        firstBin = 0;
        lastBin = numberOfBins - 1;
      }
      if ((lastBin - firstBin) < maxNumberOfBins) {
        this.isValid = false;
        return false;
      } else
        return true;
    }



    #region private classes

    /// <summary>
    /// Source bins use Count, Cumulative and PaletteBin; display bins use only MinValue and
    /// MaxValue.
    /// </summary>
    protected class Bin {
      private int count = 0;
      private int cumulative = 0;
      private int paletteBin = 0;
      private double minValue = 0;
      private double maxValue = 0;
      public int Count { get { return this.count; } set { this.count = value; } }
      public int Cumulative { get { return this.cumulative; } set { this.cumulative = value; } }
      public int PaletteBin { get { return this.paletteBin; } set { this.paletteBin = value; } }
      public double MinValue { get { return this.minValue; } set { this.minValue = value; } }
      public double MaxValue { get { return this.maxValue; } set { this.maxValue = value; } }
    }
    #endregion
  }
}
