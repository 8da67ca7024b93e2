using System;
using System.Collections.Generic;
using System.Linq;

namespace Callemex.Segy.Template
{
    /// <summary>
    /// Shotpoint list.
    /// </summary>
    class ShotpointSequence : List<double>
    {
        /// <summary>
        /// Initializes the shotpoint list with the specified values.
        /// </summary>
        /// <param name="values">initial set of shotpoints</param>
        internal ShotpointSequence(IList<double> values)
            : base(values)
        {
        }

        /// <summary>
        /// Gets the trace count for each unique shotpoint.
        /// </summary>
        /// <returns>trace count for each unique shotpoint</returns>
        internal Dictionary<int, int> TracesPerShotpoint
        {
            get
            {
                // Cached on first use; adding values to the list later leaves the counts stale.
                if (_tracesPerShotpoint == null)
                {
                    _tracesPerShotpoint = GetTracesPerShotpoint(this);
                }
                return _tracesPerShotpoint;
            }
        }

        /// <summary>
        /// TracesPerShotpoint field
        /// </summary>
        Dictionary<int, int> _tracesPerShotpoint;

        /// <summary>
        /// Gets the list of shotpoints as an array.
        /// </summary>
        /// <returns>list of shotpoints as an array</returns>
        private double[] _shotPoints
        {
            // Each call copies the whole list into a new array, and IsSorted copies it twice.
            get { return ToArray(); }
        }

        /// <summary>
        /// Determines if all of the shotpoints are valid doubles which are not not NaN or Infinity.
        /// </summary>
        /// <returns>true if all of the shotpoints are valid integers</returns>
        internal bool IsValidValues
        {
            get { return !SegyMath.ContainsInvalidValues(_shotPoints); }
        }

        /// <summary>
        /// Determines if the shotpoint list is sorted - either ascending or descending.
        /// </summary>
        /// <returns>true if the shotpoint list is sorted</returns>
        internal bool IsSorted
        {
            get { return SegyMath.IsAscending(_shotPoints) || SegyMath.IsDescending(_shotPoints); }
        }

        /// <summary>
        /// Determines if the shotpoints are grouped - at least one trace per shotpoint.
        /// </summary>
        /// <returns>true if the shotpoints are grouped</returns>
        internal bool IsGrouped
        {
            get
            {
                // Needs at least two distinct shotpoints and at least one repeated one, e.g.
                // {1,1,2} is grouped but {1,2,3} is not.
                return (this.TracesPerShotpoint.Count > 1)
                       && (this.TracesPerShotpoint.Values.Max() > 1);
            }
        }

        /// <summary>
        /// Determines if the shotpoints are regularly grouped - trace count for every shotpoint is the same.
        /// </summary>
        /// <returns>true if the shotpoints are regularly grouped</returns>
        internal bool IsRegularlyGrouped
        {
            get
            {
                // Every shotpoint must have the same trace count, e.g. {1,1,2,2} counts {1:2,
                // 2:2}.
                return (this.IsGrouped && (this.TracesPerShotpoint.Values.Max() == this.TracesPerShotpoint.Values.Min()));
            }
        }

        /// <summary>
        /// Determines if all of the shotpoints are the same.
        /// </summary>
        /// <returns>true if all of the shotpoints are the same</returns>
        internal bool IsConstant
        {
            // An empty list gives zero keys, so it is neither constant nor zero.
            get { return this.TracesPerShotpoint.Count == 1; }
        }

        /// <summary>
        /// Determines if all the shotpoints are zero.
        /// </summary>
        /// <returns>true if all the shotpoints are zero</returns>
        internal bool IsZero
        {
            // A single key equal to 0 means every value truncated to zero, so values such as 0.5
            // and -0.9 also count as zero.
            get { return ((this.TracesPerShotpoint.Count == 1) && (this.TracesPerShotpoint.Keys.Max() == 0)); }
        }

        #region Support Method

        /// <summary>
        /// Gets the trace count per shotpoint.
        /// </summary>
        /// <param name="values">list of shotpoints</param>
        /// <returns>dictionary of shotpoints and their corresponding traces</returns>
        internal static Dictionary<int, int> GetTracesPerShotpoint(IList<double> values)
        {
            var result = new Dictionary<int, int>();
            foreach (var tempShotPoint in values)
            {
                // Values are truncated toward zero, so 10.7 and 10.2 fall into the same shotpoint,
                // 10.
                var shotPoint = (int) Math.Truncate(tempShotPoint);
                if (result.ContainsKey(shotPoint)) { result[shotPoint] += 1; }
                else { result[shotPoint] = 1; }
            }
            return result;
        }

        #endregion // Support Method
    }
}
