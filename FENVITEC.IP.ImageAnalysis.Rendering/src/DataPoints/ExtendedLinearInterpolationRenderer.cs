using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using FENVITEC.IP.ImageAnalysis.Tools;


namespace FENVITEC.IP.ImageAnalysis.Rendering.DataPoints
{
    /// <summary>
    /// An extended version of the LinearInterpolationRenderer which renders DataPoints that have width or a height of 0
    /// AND were manually added to the PointStream as a result.
    /// </summary>
    public class ExtendedLinearInterpolationRenderer : LinearInterpolationRenderer
    {
        /// <summary>
        /// Initializes a new instance of the ExtendedLinearInterpolationRenderer class.
        /// </summary>
        /// <param name="dataStream">The PointStream that the renderer will draw.</param>
        /// <param name="settings">
        /// Specifies values used for rendering data points; such as boundary colors, boundary widths, etc.
        /// </param>
        /// <param name="tool">The tool being used to manipulate the data stream.</param>
        /// <param name="minValue">The minimum intensity value in the data stream.</param>
        /// <param name="maxValue">The maximum intensity value in the data stream.</param>
        public ExtendedLinearInterpolationRenderer(
            PointStream dataStream, 
            ToolDrawingSettings settings,
            Tool tool, 
            double minValue, 
            double maxValue)
            : base(dataStream, settings, tool, minValue, maxValue) 
        {
        }

        /// <summary>
        /// Unlike the base class, this version always wraps columns and draws an area enlarged to
        /// reach the neighbouring points, so that gaps left by uneven point spacing get filled.
        /// </summary>
        protected override bool ProcessDataPoint(DataPoint dataPoint)
        {
            lock (LinearInterpolationRenderer.threadLock)
            {
                // clear the points each time we call this method this is to prevent useless operations
                upperLeftPoints.Clear();
                upperRightPoints.Clear();
                lowerLeftPoints.Clear();
                // As in the base class, the four caches must start empty for this point, otherwise
                // GetRelevantPoints would return the previous point's neighbours.
                lowerRightPoints.Clear();

                //
                // always wrap around in EILI
                //
                bool wrap = true;

                // Get the relevant points offline
                List<DataPoint> pointSet = new List<DataPoint>();
                // Every quadrant's neighbours are gathered first, since GetExtendedArea needs the
                // complete set to know how far the area can grow.
                List<DataPoint> relevantPoints = GetRelevantPoints(Quadrant.UpperLeft, dataPoint, wrap);
                if (relevantPoints == null)
                {
                    // this means the top row wasn't available to give us our upper points
                    return false;
                }
                AddPointsToSet(pointSet, relevantPoints);
                relevantPoints = GetRelevantPoints(Quadrant.UpperRight, dataPoint, wrap);
                if (relevantPoints == null)
                {
                    // this means the top row wasn't available to give us our upper points
                    return false;
                }
                AddPointsToSet(pointSet, relevantPoints);
                relevantPoints = GetRelevantPoints(Quadrant.LowerLeft, dataPoint, wrap);
                if (relevantPoints == null)
                {
                    // this means the bottom row wasn't available to give us our lower points
                    return false;
                }
                AddPointsToSet(pointSet, relevantPoints);
                relevantPoints = GetRelevantPoints(Quadrant.LowerRight, dataPoint, wrap);
                if (relevantPoints == null)
                {
                    // this means the bottom row wasn't available to give us our lower points
                    return false;
                }
                AddPointsToSet(pointSet, relevantPoints);

                // Pixels in the enlarged area that lie outside the point's own Area are still
                // assigned a quadrant relative to this point's midpoint.
                Rectangle extendedArea = GetExtendedArea(pointSet, dataPoint);
                for (int y = extendedArea.Top; y < extendedArea.Bottom; y++)
                {
                    // with these to for loops you go through every pixel in the current data point rendering area.
                    for (int x = extendedArea.Left; x < extendedArea.Right; x++)
                    {
                        // identify the "quadrant" that this pixel lives in
                        Quadrant quadrant = GetQuadrant(dataPoint, x, y);

                        // based on the quadrant, get the list of interpolatin points
                        List<DataPoint> currentRelevantPoints = GetRelevantPoints(quadrant, dataPoint, wrap);

                        // interoplate between the points to get the value at this pixel.
                        double interpolatedValue = InterpolateValue(currentRelevantPoints, quadrant, dataPoint, x, y);

                        // interoplate between the points to get the raw value at this pixel.							
                        double rawInterpolatedValue = InterpolateRawValue(currentRelevantPoints, quadrant, dataPoint, x, y);

                        // duplicate x and y values so we can make adjustments to fudge the pixel positions
                        int adjustedPositionX = x;		// for the image data, use x value
                        // This uses the same one-pixel up-left shift as the base renderer, so the
                        // extended regions line up with normally rendered points.
                        int adjustedPositionY = y;

                        if (adjustedPositionX > 0) 			// avoid negative array index!
                            adjustedPositionX--;
                        if (adjustedPositionY > 0) 			// avoid negative array index!
                            adjustedPositionY--;

                        // get the colour as if the pixel is normal
                        byte[] colour = GetColour(interpolatedValue, rawInterpolatedValue);

                        // write pixel in the middle of the pixel positions as opposed to down and to the right
                        WritePixel(adjustedPositionX, adjustedPositionY, colour);

                        // write the raw values out with the same fudging of the image pixel positions
                        WriteRawValue(adjustedPositionX, adjustedPositionY, rawInterpolatedValue);
                    }
                    //EILI marking
                    if (toolDrawingSettings.ToolSettings.DrawButtonOutline)
                    {
                        // These marks go at the point's own left and right edges, not the enlarged
                        // area's edges, on the row above the current one, matching the up-shift
                        // applied to pixels.
                        WritePixel(dataPoint.Area.Left, y - 1, white);//EILI markings
                        WritePixel(dataPoint.Area.Right, y - 1, white);//EILI marking

                    }
                }

                dataPoint.State = DataPointState.Finished;

                return true;
            }
        }

        /// <summary>
        /// Expands the area of the DataPoint to fill any blank space resulting from dynamic
        /// DataPoint width or height.
        /// </summary>
        /// <param name="pointSet">The collection of points collected from interpolation.</param>
        /// <param name="dataPoint">The DataPoint whose area is to be expanded.</param>
        /// <returns>The new area for the DataPoint.</returns>
        private Rectangle GetExtendedArea(List<DataPoint> pointSet, DataPoint dataPoint)
        {
            Rectangle returnRectangle;

            Rectangle area = dataPoint.Area;
            // This starts as a copy of the point's own area. Only neighbours that lie beyond an
            // edge can widen it or move it.
            returnRectangle = new Rectangle(area.X, dataPoint.Area.Y, dataPoint.Area.Width, dataPoint.Area.Height);

            List<DataPoint> tempList = new List<DataPoint>(pointSet);
            DataPointList sortPoints = new DataPointList();
            sortPoints.AddRange(new List<DataPoint>(tempList));
            // The neighbours are sorted by left X so that widening toward the right goes in order
            // from the nearest neighbour outward.
            sortPoints.Sort(SortPoints);

            foreach (DataPoint tempPoint in sortPoints)
            {
                if (tempPoint != dataPoint)
                {
                    if (tempPoint.Area.Left > returnRectangle.Right)
                    {
                        // distance1 is the gap measured directly to the right. distance2 is the
                        // gap measured around the wrap, from the bitmap's right end back to this
                        // area's left edge. The shorter of the two decides which way the area
                        // grows.
                        int distance1 = tempPoint.Area.Left - returnRectangle.Right;
                        int distance2 = returnRectangle.Left + (bitmapWidth - tempPoint.Area.Right);
                        if (distance1 <= distance2)
                            returnRectangle.Width += distance1;
                        else
                        {
                            returnRectangle.X = tempPoint.Area.Right;
                            returnRectangle.Width += distance2;
                        }
                    }

                    // A neighbour lying fully above the area moves the top edge to one row below
                    // that neighbour, growing the height to keep the bottom edge in place.
                    if (tempPoint.Area.Bottom < returnRectangle.Y)
                    {
                        returnRectangle.Height += returnRectangle.Y - tempPoint.Area.Bottom - 1;
                        returnRectangle.Y = tempPoint.Area.Bottom + 1;
                    }

                    // A neighbour lying below adds the gap minus one to the height.
                    if (tempPoint.Area.Top > returnRectangle.Bottom)
                        returnRectangle.Height += tempPoint.Area.Top - returnRectangle.Bottom - 1;
                }
            }

            return returnRectangle;
        }

        /// <summary>
        /// Arranges DataPoints based on their position along the x-axis.
        /// </summary>
        /// <param name="point1">The first DataPoint to compare.</param>
        /// <param name="point2">The second DataPoint to compare.</param>
        /// <returns>Results of the comparison.</returns>
        private int SortPoints(DataPoint point1, DataPoint point2)
        {
            return(point1.Area.X.CompareTo(point2.Area.X));
        }

        /// <summary>
        /// Creates a collection of points that includes non-duplicate points in relevant points.
        /// </summary>
        /// <param name="pointSet">A master collection that points will be copied into.</param>
        /// <param name="relevantPoints">A collection of points to copy into the master collection.</param>
        private static void AddPointsToSet(List<DataPoint> pointSet, List<DataPoint> relevantPoints)
        {
            foreach (DataPoint relevantPoint in relevantPoints)
                if (!pointSet.Contains(relevantPoint)) pointSet.Add(relevantPoint);
        }
    }
}
