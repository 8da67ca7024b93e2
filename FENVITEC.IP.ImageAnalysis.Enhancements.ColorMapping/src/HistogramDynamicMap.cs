/*
 * Maps a value to its cumulative frequency, between 0 and 1, among the values stored so far, so
 * output spreads evenly over the population. Adds append to a list and removes are queued; both
 * mark the map dirty. The histogram is rebuilt lazily on a lookup, either when no bins exist yet
 * or once more changes than samplesPerRow have accumulated. A rebuild applies queued removals,
 * sorts the values, takes the scale from the chosen low and high percentiles and bins the values
 * between them into 3000 bins with running frequencies; values outside the scale take the
 * frequency at the nearest end.
 */
using System;
using System.Collections.Generic;

namespace FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping
{
  [Obsolete("This class is depricated, has been replaced by the much faster FastHistogramMap. Use this instead.")]
  public class HistogramDynamicMap : MapBase
  {
    #region constants

    private const int rowsBeforeReHistogramming = 20;

    #endregion
    #region members

    protected List<double> values = new List<double>();
    private bool dirty = false;
    private int dirtyCount = 0;
    /// <summary>
    /// Set from samplesPerRow: this many changes can pile up before a lookup forces a rebuild.
    /// </summary>
    private int dirtyValueCountBeforeReHistogramming = 0;
    private List<double> valuesToRemove = new List<double>();
    private int minScalePercentile = 5;
    private int maxScalePercentile = 95;

    private double minValue = 0;
    private double maxValue = 0;
    private double range = 0;
    private int numberOfValuesInsideBins = 0;
    private int numberOfBins = 0;
    private List<Bin> bins = new List<Bin>();

    #endregion

    #region constructors

    public HistogramDynamicMap(int samplesPerRow, int minScalePercentile, int maxScalePercentile)
    {
      this.minScalePercentile = minScalePercentile;
      this.maxScalePercentile = maxScalePercentile;

      this.dirtyValueCountBeforeReHistogramming = samplesPerRow;
    }

    #endregion

    #region properties

    public override double this[double r]
    {
      get { return GetValue(r); }
    }

    public override UInt64 Count
    {
      // Includes values queued for removal until a rebuild applies the removals.
      get { return Convert.ToUInt64(this.values.Count); }
    }

    #endregion

    #region methods

    public override void Add(double r)
    {
      AddValue(r);
    }

    public override void Remove(double r)
    {
      RemoveValue(r);
    }

    public override void Add(int n)
    {
      AddValue(Convert.ToDouble(n));
    }

    public override void Remove(int n)
    {
      RemoveValue(Convert.ToDouble(n));
    }

    /// <summary>
    /// The scale comes only from percentiles of the stored values, so the given limits are ignored.
    /// </summary>
    public override void SetDataMinMax(double minValue, double maxValue, bool newMethods) { }

    private void AddValue(double value)
    {
      this.values.Add(value);
      this.dirty = true;
      this.dirtyCount++;
    }

    private void RemoveValue(double value)
    {
      this.valuesToRemove.Add(value);
      this.dirty = true;
      this.dirtyCount++;
    }

    private double GetValue(double value)
    {
      // While bins exist and no more than the threshold of changes is pending, lookups keep using
      // the existing histogram.
      if (this.dirty == true)
      {
        if (this.numberOfBins == 0 || this.dirtyCount > this.dirtyValueCountBeforeReHistogramming)
        {
          CreateHistogram();
        }
      }

      // An empty map, before any add or after every value was removed, has no scale and maps every
      // value to 0, the bottom of the frequency range.
      if (this.values.Count == 0) return 0;

      Bin bin = GetBin(value);
      if (bin != null) return bin.CumulativeFrequency;

      if (value < this.minValue) return GetBin(this.minValue).CumulativeFrequency;
      return GetBin(this.maxValue).CumulativeFrequency;
    }

    private void CreateHistogram()
    {
      this.dirty = false;
      this.dirtyCount = 0;

      BuildValueList();
      if (this.values.Count == 0) return;

      this.minValue = CalculateMinimumScale();
      this.maxValue = CalculateMaximumScale();
      this.range = this.maxValue - this.minValue;
      this.numberOfBins = CalculateNumberOfBins();

      BinTheBuggers();
      CalculateCumulativeFrequency();
    }

    private double CalculateMaximumScale()
    {
      // Percentile position in the sorted list, rounded, then made zero-based: 200 values at 95
      // give 190 - 1 = 189; an index outside the list falls back to the last value.
      int index = Convert.ToInt32(Convert.ToDouble(this.values.Count) / 100.0 * Convert.ToDouble(this.maxScalePercentile)) - 1;
      if (index < 0 || index > this.values.Count - 1) index = this.values.Count - 1;
      return this.values[index];
    }

    private double CalculateMinimumScale()
    {
      // 200 values at 5 give 10 - 1 = 9; with 10 values, 0.5 rounds to 0, giving -1, which falls
      // back to the first value.
      int index = Convert.ToInt32(Convert.ToDouble(this.values.Count) / 100.0 * Convert.ToDouble(this.minScalePercentile)) - 1;
      if (index < 0 || index > this.values.Count - 1) index = 0;
      return this.values[index];
    }

    private void BinTheBuggers()
    {
      this.bins.Clear();
      this.numberOfValuesInsideBins = 0;
      // One bin more than numberOfBins is made, because a value equal to maxValue computes to
      // index numberOfBins.
      for (int i = 0; i <= this.numberOfBins; i++) this.bins.Add(new Bin());
      // Values outside the percentile scale are skipped and left out of numberOfValuesInsideBins.
      foreach (double value in this.values)
      {
        double newValue = (double)value;
        Bin bin = GetBin(newValue);
        if (bin != null)
        {
          this.numberOfValuesInsideBins++;
          GetBin(newValue).Count++;
        }
      }
    }

    private void CalculateCumulativeFrequency()
    {
      int cumulativeCount = 0;
      foreach (Bin bin in this.bins)
      {
        cumulativeCount += bin.Count;
        // Each bin holds the share of in-scale values up to and including it: with 200 in-scale
        // values, a running count of 50 gives 0.25, and the last bin reaches 1.0.
        bin.CumulativeFrequency = Convert.ToDouble(cumulativeCount) / this.numberOfValuesInsideBins;
      }
    }

    private Bin GetBin(double value)
    {
      int binNumber = GetBinNumber(value);
      if (binNumber >= 0) return this.bins[GetBinNumber(value)];

      return null;
    }

    private int GetBinNumber(double value)
    {
      if (value < this.minValue) return -1;
      if (value > this.maxValue) return -1;

      int binNumber = 0;
      // With minValue 0, maxValue 30 and 3000 bins, 15 maps to bin 1500 and 30 to bin 3000.
      if (this.range > 0) binNumber = Convert.ToInt32(Math.Floor((value - this.minValue) / this.range * this.numberOfBins));
      if (binNumber < 0) binNumber = 0;
      if (binNumber > this.numberOfBins) binNumber = this.numberOfBins - 1;

      return binNumber;
    }

    private void BuildValueList()
    {
      // Sorting lets each stored value be found by binary search; a match cancels one queued
      // removal, so duplicates go once per request, and removals that match nothing are dropped by
      // the Clear below.
      this.valuesToRemove.Sort();
      List<double> tempList = new List<double>();

      foreach (double d in values)
      {
        double value = (double)d;
        int index = this.valuesToRemove.BinarySearch(value);
        if (index < 0)
        {
          tempList.Add(value);
        }
        else
        {
          valuesToRemove.RemoveAt(index);
        }
      }

      this.valuesToRemove.Clear();

      this.values = tempList;
      // Sorted order is needed by the percentile lookups and by FindIndex.
      this.values.Sort();

    }

    private int CalculateNumberOfBins()
    {
      return 3000;
    }

    /// <summary>
    /// Gives a meaningful result only while values is sorted, which holds right after a rebuild and
    /// before further adds.
    /// </summary>
    private int FindIndex(double value)
    {
      return values.BinarySearch(value);
    }

    #endregion

    #region subclasses

    protected class Bin
    {
      private int count = 0;
      private double cumulativeFrequency = 0.0;

      public int Count { get { return this.count; } set { this.count = value; } }
      public double CumulativeFrequency { get { return this.cumulativeFrequency; } set { this.cumulativeFrequency = value; } }
    }

    #endregion
  }
}
