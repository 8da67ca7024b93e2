using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Callemex.Properties;

namespace Callemex
{
    /// <summary>
    /// This class is just a POD that contains a time and depth.
    /// </summary>
    [Serializable]
    public class TimeDepthPair
    {
        /// <summary>
        /// Get or set time (usually in seconds)
        /// </summary>
        public float Time { get; set; }

        /// <summary>
        /// Get or set depth (usually in feet _or_ meters)
        /// </summary>
        public float Depth { get; set; }

        /// <summary>
        /// Default constructor, sets Depth and Time to NaN.
        /// </summary>
        public TimeDepthPair()
        {
            // NaN marks a pair whose values are not set, so test it with float.IsNaN, because NaN
            // == NaN is false.
            Depth = float.NaN;
            Time = float.NaN;
        }

        /// <summary>
        /// This is a helper function to create an immutable <see cref="TimeDepthPair"/> list.
        /// </summary>
        /// <param name="timeArray">An immutable collection of times to use in the new immutable
        /// list.</param>
        /// <param name="depthArray">An immutable collection of depths to use in the new immutable
        /// list.</param>
        /// <returns>A read-only list of time/depth pairs.</returns>
        /// <exception cref="ArgumentException">Will be thrown if the input collections have 
        /// different sizes.</exception>
        internal static ReadOnlyCollection<TimeDepthPair> CreateReadOnlyTimeDepthPairs(
            ReadOnlyCollection<float> timeArray,
            ReadOnlyCollection<float> depthArray)
        {
            // A null argument throws NullReferenceException here, not ArgumentException.
            if (timeArray.Count != depthArray.Count)
            {
                throw new ArgumentException(ResourcesCallemexBasics.MismatchedTimeArrayDepthArrayLengths);
            }

            var times = new List<TimeDepthPair>();
            var depthIndex = 0;
            // Pairs are matched by position, for example times {0.1, 0.2} with depths {100, 250}
            // give (0.1, 100) and (0.2, 250). Empty inputs give an empty list.
            foreach (var t in timeArray)
            {
                times.Add(new TimeDepthPair
                    {
                        Time = t,
                        Depth = depthArray[depthIndex]
                    });
                depthIndex++;
            }
            return new ReadOnlyCollection<TimeDepthPair>(times);
        }
    }
}
