using Callemex.Segy.Properties;
using System;

namespace Callemex.Segy
{
    /// <summary>
    /// Trace statistics.
    /// Example: drawing traces and displaying minimum and maximum values
    /// to help the user select color threshold values.
    /// </summary>
    public class TraceStatistics
    {
        public TraceStatistics()
        {
            Initialize();
        }

        /// <summary>
        /// Minimum value.
        /// </summary>
        public double MinValue { get; set; }
        /// <summary>
        /// Maximum value.
        /// </summary>
        public double MaxValue { get; set; }
        /// <summary>
        /// Sum absolute value.
        /// </summary>
        public double SumAbsoluteValue { get; set; }
        /// <summary>
        /// Count of valid samples.
        /// </summary>
        public long Count { get; set; }
        public double MeanAbsoluteValue
        {
            // With Count at 0 this is 0.0/0 and gives NaN, not an exception. Example: sum 6.0 over
            // 4 samples gives 1.5.
            get { return SumAbsoluteValue / Count; }
        }

        /// <summary>
        /// Initialize min, max, sum, and count.
        /// </summary>
        public void Initialize()
        {
            // Min and max start as NaN rather than 0, so an all-positive trace does not report a
            // minimum of 0.
            MinValue = double.NaN;
            MaxValue = double.NaN;
            Count = 0;
            SumAbsoluteValue = 0.0;
        }

        /// <summary>
        /// Update statistics.
        /// </summary>
        /// <param name="values">Values</param>
        public void UpdateStatistics(float[] values)
        {
            if (values == null)
            {
                throw new ArgumentNullException("values", Resources.TraceSampleValuesAreNull);
            }
            foreach (var value in values)
            {                 
                UpdateStatistics((double)value);
            }
        }

        internal void UpdateMin(double value)
        {
            // Update minimum value.
            if (value.IsValid())
            {
                // A comparison with NaN is always false, so an unset minimum must be replaced
                // outright rather than compared.
                if (!MinValue.IsValid() || value < MinValue)
                {
                    MinValue = value;
                }
            }
        }

        internal void UpdateMax(double value)
        {
            // Update maximum value.
            if (value.IsValid())
            {
                if (!MaxValue.IsValid() || value > MaxValue)
                {
                    MaxValue = value;
                }
            }
        }

        internal void UpdateAbsoluteSum(double value)
        {
            // Update absolute sum.
            if (value.IsValid())
            {
                SumAbsoluteValue += Math.Abs(value);
            }
        }

        internal void UpdateCount(long count)
        {
            // Update count of samples.
            if (count > 0)
            {
                // Counts of zero or below are ignored, so Count never decreases.
                Count += count;
            }
        }

        /// <summary>
        /// Update statistics.
        /// </summary>
        /// <param name="value">Value</param>
        public void UpdateStatistics(double value)
        {
            // Only values passing IsValid reach the count and sum, so the mean covers accepted
            // samples only.
            if (value.IsValid())
            {
                UpdateMin(value);
                UpdateMax(value);
                UpdateCount(1);
                UpdateAbsoluteSum(value);
            }
        }

        internal static bool IsValidNonZero(double value)
        {
            return value.IsValid() && (value != 0.0);
        }

        /// <summary>
        /// Merging adds counts and sums and widens the range. A source with count 0 leaves the
        /// count and sum unchanged.
        /// </summary>
        internal void UpdateStatistics(TraceStatistics traceStatistics)
        {
            UpdateMin(traceStatistics.MinValue);
            UpdateMax(traceStatistics.MaxValue);
            UpdateCount(traceStatistics.Count);
            UpdateAbsoluteSum(traceStatistics.SumAbsoluteValue);
        }
    }
}
