using System;
using System.Drawing;

namespace FENVITEC.IP.ImageAnalysis.Rendering.DataPoints
{
    /// <summary>
    /// Helpers for reordering a row of points around a given point, on an image that wraps around
    /// horizontally.
    /// </summary>
    internal class RenderUtils
    {
        /// <summary>
        /// Returns a list of data points in optimal render order
        /// </summary>
        internal static DataPointList GetReorderedRow(DataPointList dataPointList, DataPoint dataPoint, int pointIndex, int width)
        {
            // Nothing is copied when the point already sits at pointIndex, and the same list
            // instance comes back.
            if (dataPointList.IndexOf(dataPoint) == pointIndex)
                return dataPointList;

            // Find the point whose X position is closest to the given data point, wrapping around the width.
            DataPointList result = new DataPointList();
            // If the list is empty, this stays 0 and the returned result is an empty list.
            int indexOfShortestMidPoint = 0;
            double shortestDistance = double.MaxValue;

            for (int i = 0; i < dataPointList.Count; i++)
            {
                DataPoint d1 = dataPointList[i];
                Point point = d1.MidPoint;
                double distance = Math.Abs(Shortest(point.X, dataPoint.MidPoint.X, width));
                if (distance < shortestDistance)
                {
                    indexOfShortestMidPoint = i;
                    // An exact match stops the search at once; on ties the first index is kept,
                    // because the test uses strict less-than.
                    if (distance == 0.0)
                        break;
                    shortestDistance = distance;
                }
            }

            // Returns the same list instance, with no copy, when no rotation is needed.
            if (indexOfShortestMidPoint == pointIndex)
                return dataPointList;

            DataPoint[] points = new DataPoint[dataPointList.Count];
            for (int i = 0; i < dataPointList.Count; i++)
            {
                // This is a cyclic rotation. Example: with Count 5, nearest index 3 and pointIndex
                // 1, item 3 moves to 1 and item 0 moves to 3.
                int index = i - indexOfShortestMidPoint + pointIndex;
                if (index < 0)
                    index += dataPointList.Count;
                if (index > dataPointList.Count - 1)
                    index -= dataPointList.Count;
                points[index] = dataPointList[i];
            }

            result.AddRange(points);
            return result;
        }

        // get the shortest of the two possible directions from one point to another, wrapping around the width
        internal static double Shortest(double a, double b, int width)
        {
            double bigger = Math.Max(a, b);
            double smaller = Math.Min(a, b);
            // Takes the shorter of the direct distance and the distance going around the edge.
            // Example: with a=10, b=90 and width 100, the result is 20 and not 80.
            double distance = Math.Min(Math.Abs(bigger - smaller), Math.Abs(width - bigger + smaller));
            return Math.Abs(distance);
        }
    }
}
