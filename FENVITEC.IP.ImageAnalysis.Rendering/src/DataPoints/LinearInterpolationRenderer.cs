using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using FENVITEC.IP.ImageAnalysis.Tools;

namespace FENVITEC.IP.ImageAnalysis.Rendering.DataPoints
{
    /// <summary>
    /// Draws Pulled Image data points of specified resolution as a linearly interpolated image at the same resolution.
    /// </summary>
    public class LinearInterpolationRenderer : DataPointRenderer
    {
        /// <summary>
        /// This flag is not read anywhere in this class; the one-pixel up-left shift in
        /// ProcessDataPoint is applied regardless of its value.
        /// </summary>
        protected const bool fudgePixelsPositions = true;
        /// <summary>
        /// A single static lock is shared by every renderer instance and by the subclasses, so only
        /// one data point is processed at a time across all of them. This matters because the
        /// quadrant caches below are instance fields that get cleared and refilled on every call.
        /// </summary>
        protected static object threadLock = new object();
        /// <summary>
        /// The numbering matches the index order GetRelevantPoints uses when it fills each cache: 0
        /// is upper left, 1 is upper right, 2 is lower left, 3 is lower right.
        /// </summary>
        protected enum Quadrant
        {
            UpperLeft = 0,
            UpperRight = 1,
            LowerLeft = 2,
            LowerRight = 3
        }
        /// <summary>
        /// The collection of points to the upper left of the point being rendered.
        /// </summary>
        protected List<DataPoint> upperLeftPoints = new List<DataPoint>();
        /// <summary>
        /// The collection of points to the upper right of the point being rendered.
        /// </summary>
        protected List<DataPoint> upperRightPoints = new List<DataPoint>();
        /// <summary>
        /// The collection of points to the lower left of the point being rendered.
        /// </summary>
        protected List<DataPoint> lowerLeftPoints = new List<DataPoint>();
        /// <summary>
        /// The collection of points to the lower right of the point being rendered.
        /// </summary>
        protected List<DataPoint> lowerRightPoints = new List<DataPoint>();

        /// <summary>
        /// Initializes a new instance of the LinearInterpolationRenderer class.
        /// </summary>
        /// <param name="dataStream">The PointStream that the renderer will draw.</param>
        /// <param name="settings">
        /// Specifies values used for rendering data points; such as boundary colors, boundary widths, etc.
        /// </param>
        /// <param name="tool">The tool being used to manipulate the data stream.</param>
        /// <param name="minValue">The minimum intensity value in the data stream.</param>
        /// <param name="maxValue">The maximum intensity value in the data stream.</param>
        public LinearInterpolationRenderer(
            PointStream dataStream, 
            ToolDrawingSettings settings,
            Tool tool, 
            double minValue, 
            double maxValue)
            : base(dataStream, settings, tool, minValue, maxValue)
        {
        }

        #region DataPointRenderer Overrides

        /// <summary>
        /// A row becomes Ready only once it holds a full set of points and has a neighbouring row
        /// on the far side of the render direction. Every row becomes Ready unconditionally once
        /// the stream is closed.
        /// </summary>
        internal override void UpdateRowState(PointRow row)
        {
            if (row.State == PointRowState.Unknown)
            {
                if (dataStream.State == PointStreamState.Closed)
                {
                    row.State = PointRowState.Ready;
                }
                else
                {
                    // A partially filled row stays Unknown while the stream is open, because its
                    // points cannot yet be interpolated against.
                    if (row.Points.Count >= dataStream.ActualPointsPerRow)
                    {
                        // Only finish a row when we are rendering backwards AND the row is not the first row
                        // OR rendering forwards AND the row is not the last row
                        if (direction == RenderDirection.Backwards && dataStream.Rows.IndexOf(row) > 0)
                        {
                            row.State = PointRowState.Ready;
                        }
                        else if (direction == RenderDirection.Forwards && 
                            (dataStream.Rows.Count > dataStream.Rows.IndexOf(row) + 1))
                        {
                            row.State = PointRowState.Ready;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false without drawing anything, leaving the point's state unchanged, when any
        /// one of the four neighbour sets cannot be built. The point is then picked up again on a
        /// later pass.
        /// </summary>
        protected override bool ProcessDataPoint(DataPoint dataPoint)
        {
            lock (LinearInterpolationRenderer.threadLock)
            {
                // clear the points each time we call this method this is to prevent useless operations
                upperLeftPoints.Clear();
                // All four caches must be emptied here. GetRelevantPoints only rebuilds a cache
                // when it is empty, so a stale cache would hold the previous point's neighbours.
                upperRightPoints.Clear();
                lowerLeftPoints.Clear();
                lowerRightPoints.Clear();

                Rectangle region = dataPoint.Area;

                // Get the relevant points offline
                if (GetRelevantPoints(Quadrant.UpperLeft, dataPoint, dataStream.Wrap) == null)
                {
                    // this means the top row wasn't available to give us our upper points
                    return false;
                }
                // All four quadrants are built before any pixel is written, so a point is either
                // drawn completely or not drawn at all.
                if (GetRelevantPoints(Quadrant.UpperRight, dataPoint, dataStream.Wrap) == null)
                {
                    // this means the top row wasn't available to give us our upper points
                    return false;
                }
                if (GetRelevantPoints(Quadrant.LowerLeft, dataPoint, dataStream.Wrap) == null)
                {
                    // this means the bottom row wasn't available to give us our lower points
                    return false;
                }
                if (GetRelevantPoints(Quadrant.LowerRight, dataPoint, dataStream.Wrap) == null)
                {
                    // this means the bottom row wasn't available to give us our lower points
                    return false;
                }

                // The pixel loop reads the four caches filled above, so every pixel in the area
                // costs a cache lookup and no neighbour search.
                for (int y = region.Top; y < region.Bottom; y++)
                {
                    // with these to for loops you go through every pixel in the current data point rendering area.
                    for (int x = region.Left; x < region.Right; x++)
                    {
                        // identify the "quadrant" that this pixel lives in
                        Quadrant quadrant = GetQuadrant(dataPoint, x, y);

                        // based on the quadrant, get the list of interpolatin points
                        List<DataPoint> relevantPoints = GetRelevantPoints(quadrant, dataPoint, dataStream.Wrap);

                        // interoplate between the points to get the value at this pixel.
                        double interpolatedValue = InterpolateValue(relevantPoints, quadrant, dataPoint, x, y);

                        // interoplate between the points to get the raw value at this pixel.							
                        double rawInterpolatedValue = InterpolateRawValue(relevantPoints, quadrant, dataPoint, x, y);

                        // duplicate x and y values so we can make adjustments to fudge the pixel positions
                        int adjustedPositionX = x;		// for the image data, use x value
                        // Each pixel is written one step up and one step left of its loop
                        // position. Coordinate 0 is clamped to 0, so the first row and column get
                        // written twice.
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
                }

                // This point is marked Finished only after every pixel in its area has been
                // written.
                dataPoint.State = DataPointState.Finished;

                return true;
            }
        }
        #endregion
        #region Helper Methods

        /// <summary>
        /// Gets the quadrant of the current data point that an image pixel resides in.
        /// </summary>
        /// <param name="dataPoint">The data point to determine the quadrant of.</param>
        /// <param name="x">The x-axis position of the pixel.</param>
        /// <param name="y">The y-axis postion of the pixel.</param>
        /// <returns>The quadrant which the pixel occupies.</returns>
        protected Quadrant GetQuadrant(
            DataPoint dataPoint,
            int x,
            int y)
        {
            // The quadrant is decided by comparing the pixel with the point's midpoint. A pixel
            // that lies exactly on the midpoint counts as upper or left.
            Point midPoint = dataPoint.MidPoint;

            // Here x is being unwrapped. A pixel more than half the bitmap width past the point's
            // left edge is moved back by bitmapWidth, so it compares as lying to the left of the
            // midpoint.
            if ((x - dataPoint.Area.X) > bitmapWidth / 2 && x < bitmapWidth + midPoint.X)
                x -= bitmapWidth;

            if (y <= midPoint.Y)
                if (x <= midPoint.X)
                    return Quadrant.UpperLeft;
                else
                    return Quadrant.UpperRight;
            else
                if (x <= midPoint.X)
                    return Quadrant.LowerLeft;
                else
                    return Quadrant.LowerRight;
        }

        /// <summary>
        /// Builds the list of points adjacent to the current data point neccessary for its rendering.
        /// </summary>
        /// <param name="quadrant">The quadrant to build an interpolation list for.</param>
        /// <param name="dataPoint">The data point to build an interpolation list for.</param>
        /// <param name="wrap">Whether the column indexes wrap around the row ends.</param>
        /// <returns>The interpolation list.</returns>
        protected List<DataPoint> GetRelevantPoints(Quadrant quadrant, DataPoint dataPoint, bool wrap)
        {
            // Every quadrant value maps to a cache in the switch below. An out-of-range quadrant
            // would leave this null, and the Count check would then throw.
            List<DataPoint> cachedPoints = null;

            switch (quadrant)
            {
                case Quadrant.UpperLeft:
                    cachedPoints = upperLeftPoints;
                    break;
                case Quadrant.UpperRight:
                    cachedPoints = upperRightPoints;
                    break;
                case Quadrant.LowerLeft:
                    cachedPoints = lowerLeftPoints;
                    break;
                case Quadrant.LowerRight:
                    cachedPoints = lowerRightPoints;
                    break;
                default:
                    break;
            }

            // The cache is built once per data point, on the first call after the caches are
            // cleared, and reused for every later pixel in the same quadrant.
            if (cachedPoints.Count == 0)
            {

                // these might have to be adjusted to compensate for the case of where there aren't as many rows as needed to render
                // for the x axis, the rendering actually attempts to render one less point than the number of available points.
                int rowIndex = dataStream.Rows.IndexOf(dataPoint.Row);
                // Both lookups are linear IndexOf searches, so they rely on the point being
                // present in its own row and that row being present in the stream.
                int columnIndex = dataPoint.Row.Points.IndexOf(dataPoint);

                int upperRowIndex = rowIndex;
                int lowerRowIndex = rowIndex;
                int upperLeftColumnIndex = columnIndex;
                int upperRightColumnIndex = columnIndex;
                int lowerLeftColumnIndex = columnIndex;
                int lowerRightColumnIndex = columnIndex;

                // Each quadrant steps one row up or down and one column left or right. The two
                // other corners stay on the point's own row or column, which gives a 2x2 cell with
                // the current point at one corner.
                switch (quadrant)
                {
                    case Quadrant.UpperLeft:
                        upperRowIndex--;
                        upperLeftColumnIndex--;
                        lowerLeftColumnIndex--;
                        break;
                    case Quadrant.UpperRight:
                        upperRowIndex--;
                        upperRightColumnIndex++;
                        lowerRightColumnIndex++;
                        break;
                    case Quadrant.LowerLeft:
                        lowerRowIndex++;
                        upperLeftColumnIndex--;
                        lowerLeftColumnIndex--;
                        break;
                    case Quadrant.LowerRight:
                        lowerRowIndex++;
                        upperRightColumnIndex++;
                        lowerRightColumnIndex++;
                        break;
                    default:
                        break;
                }

                // bounds check the row indexes, would be out of bounds if we were dealing with the top/bottom row indexes
                // taking off or adding one to get the upper/lower row for interpolation
                // if this is the case then just use the above or below row instead
                upperRowIndex = (upperRowIndex < 0) ? 0 : upperRowIndex;
                // The row indexes are clamped to valid indexes. At the top or bottom edge the cell
                // then collapses onto the point's own row, which yields a zero-height cell.
                upperRowIndex = (upperRowIndex > dataStream.Rows.Count - 1) ? dataStream.Rows.Count - 1 : upperRowIndex;
                lowerRowIndex = (lowerRowIndex < 0) ? 0 : lowerRowIndex;
                lowerRowIndex = (lowerRowIndex > dataStream.Rows.Count - 1) ? dataStream.Rows.Count - 1 : lowerRowIndex;
                // only the upper or lower point is actually used and not in conjunction with interpolation (at least not normally)
                // we want to make sure the closet point is used
                // note that rows are either filled or empty.
                // so if there is a row buy that row is only partally filled we look above or below it instead
                if ((dataStream.Rows[upperRowIndex].Points.Count < dataStream.ActualPointsPerRow)
                        && (upperRowIndex < dataStream.Rows.Count - 1))
                    upperRowIndex++;
                // A partially filled row is skipped by stepping back toward the current point,
                // which means only completely filled rows supply neighbours.
                if ((dataStream.Rows[lowerRowIndex].Points.Count < dataStream.ActualPointsPerRow)
                        && (lowerRowIndex > 0))
                    lowerRowIndex--;

                // make sure that upperRowIndex is <= to lowerRowIndex;
                if (lowerRowIndex < upperRowIndex)
                {
                    // A null return tells ProcessDataPoint to give up on this point for now. This
                    // happens when skipping partial rows leaves no valid pair of rows.
                    return null;    // this is the value that hooks into the loop that can come from this point back up to
                }
                // Without wrapping, an edge column clamps to the edge point. With wrapping, it
                // takes the point from the opposite end of the same row.
                if (upperLeftColumnIndex < 0)
                {
                    if (!wrap)
                        upperLeftColumnIndex = 0;
                    else
                        upperLeftColumnIndex = dataStream.Rows[upperRowIndex].Points.Count - 1;
                }
                if (lowerLeftColumnIndex < 0)
                {
                    if (!wrap)
                        lowerLeftColumnIndex = 0;
                    else
                        lowerLeftColumnIndex = dataStream.Rows[lowerRowIndex].Points.Count - 1;
                }
                if (upperRightColumnIndex > dataStream.Rows[upperRowIndex].Points.Count - 1)
                {
                    if (!wrap)
                        upperRightColumnIndex = dataStream.Rows[upperRowIndex].Points.Count - 1;
                    else
                        upperRightColumnIndex = 0;
                }
                if (lowerRightColumnIndex > dataStream.Rows[lowerRowIndex].Points.Count - 1)
                {
                    if (!wrap)
                        lowerRightColumnIndex = dataStream.Rows[lowerRowIndex].Points.Count - 1;
                    else
                        lowerRightColumnIndex = 0;
                }

                // These checks catch the case where a row is shorter than the column index being
                // asked for, for example when neighbouring rows differ in length.
                if (upperLeftColumnIndex > dataStream.Rows[upperRowIndex].Points.Count - 1)
                    return null;
                if (upperRightColumnIndex > dataStream.Rows[upperRowIndex].Points.Count - 1)
                    return null;
                if (lowerLeftColumnIndex > dataStream.Rows[lowerRowIndex].Points.Count - 1)
                    return null;
                if (lowerRightColumnIndex > dataStream.Rows[lowerRowIndex].Points.Count - 1)
                    return null;

                // get the actual row objects out of the overal list
                DataPointList upperRow = RenderUtils.GetReorderedRow(
                    dataStream.Rows[upperRowIndex].Points,
                    dataPoint,
                    columnIndex,
                    bitmapWidth);
                // Both rows are reordered relative to the current point's column before indexing.
                // The column indexes computed above are used as indexes into the reordered lists.
                DataPointList lowerRow = RenderUtils.GetReorderedRow(
                    dataStream.Rows[lowerRowIndex].Points,
                    dataPoint,
                    columnIndex,
                    bitmapWidth);

                // The order of these Add calls fixes the layout the interpolators read: index 0 is
                // upper left, 1 is upper right, 2 is lower left, 3 is lower right.
                DataPoint tempDataPoint = upperRow[upperLeftColumnIndex];
                cachedPoints.Add(tempDataPoint);
                tempDataPoint = upperRow[upperRightColumnIndex];
                cachedPoints.Add(tempDataPoint);
                tempDataPoint = lowerRow[lowerLeftColumnIndex];
                cachedPoints.Add(tempDataPoint);
                tempDataPoint = lowerRow[lowerRightColumnIndex];
                cachedPoints.Add(tempDataPoint);
            }
            return cachedPoints;
        }

        /// <summary>
        /// Performs an interpolation of the color and value of a given pixel coordinate.
        /// </summary>
        /// <param name="relevantPoints">The neighbouring points to the pixel.</param>
        /// <param name="quadrant">The pixel quadrant.</param>
        /// <param name="datapoint">The center DataPoint.</param>
        /// <param name="x">The x-coordinate of the pixel.</param>
        /// <param name="y">The y-coordinate of the pixel.</param>
        /// <returns>The interpolated color for the given pixel.</returns>
        protected double InterpolateValue(List<DataPoint> relevantPoints, Quadrant quadrant, DataPoint datapoint, int x, int y)
        {
            // This is bilinear interpolation across the cell between the four neighbour midpoints.
            // Any neighbour flagged IsNull contributes the centre point's value in its place.
            double value;			// return value

            DataPoint upperLeft = relevantPoints[0];
            DataPoint lowerLeft = relevantPoints[2];
            DataPoint upperRight = relevantPoints[1];
            DataPoint lowerRight = relevantPoints[3];

            double valueUL, valueLL, valueLR, valueUR;
            double valueU = 0, valueL = 0;

            //
            // check if the neighbouring points are even available
            // in normal rendering we only check the current point since the others are inside the interpolation lists
            // however in extended linear interpolation there are cases where some horizontal or vertical points are
            // completely absent from the rendering but yet still part of the interpolation list
            //
            if (!upperLeft.IsNull)
                valueUL = upperLeft.Value;
            else
                valueUL = datapoint.Value;
            // A neighbour that is absent is replaced by the centre value, so the gradient toward
            // that side is flat and does not fall off to zero.
            if (!lowerLeft.IsNull)
                valueLL = lowerLeft.Value;
            else
                valueLL = datapoint.Value;
            if (!upperRight.IsNull)
                valueUR = upperRight.Value;
            else
                valueUR = datapoint.Value;
            if (!lowerRight.IsNull)
                valueLR = lowerRight.Value;
            else
                valueLR = datapoint.Value;

            // The cell corners are taken from the neighbour midpoints: x1 and x2 on the lower
            // edge, x3 and x4 on the upper edge, y1 the lower row's midpoint and y2 the upper
            // row's midpoint.
            double x1, x2, x3, x4, y1;
            double y2 = 0;

            x1 = lowerLeft.MidPoint.X;
            x2 = lowerRight.MidPoint.X;
            x3 = upperLeft.MidPoint.X;
            x4 = upperRight.MidPoint.X;
            y1 = lowerLeft.MidPoint.Y;
            y2 = upperLeft.MidPoint.Y;
            // this part of the code checks to see if any of the interpolation points
            // wrap around the end of the image.  If this is true, then the line that
            // wraps the image will result in an interpolated region being 1 pixel.
            // get around this by forcing the interpolation points that are to the
            // left/above the point being rendered to take up a pixel position to the
            // Right/below.
            Wrap(quadrant, ref x1, ref x2);
            // The lower and upper x pairs are unwrapped independently before being merged below.
            Wrap(quadrant, ref x3, ref x4);
            //
            // Mutually resolve the wrap for both x sets
            //
            x1 = Math.Min(x1, x3);
            x3 = x1;
            x4 = Math.Max(x4, x2);
            // After this step both edges share the same span: left is the minimum of the two left
            // values and right is the maximum of the two right values. The cell becomes a
            // rectangle, so the x weights are the same for the upper and lower edges.
            x2 = x4;
            //
            // now on to the actual interpolation
            //
            if (y1 == y2 || Math.Abs(y1 - y2) == 1)			// we always return the middle no matter what the x is
                if (x1 == x2 || Math.Abs(x1 - x2) == 1)
                    value = valueUL;
                else
                    // we need to get the value for y1, which is at y.  only interp. in the x
                    value = RenderUtils.Shortest(x2, x, bitmapWidth) / RenderUtils.Shortest(x2, x1, bitmapWidth) * valueUL +
                        RenderUtils.Shortest(x, x1, bitmapWidth) / RenderUtils.Shortest(x2, x1, bitmapWidth) * valueUR;
            else
                if (x1 == x2 || Math.Abs(x1 - x2) == 1)
                {
                    // we need to get the value for y1, which is at y.  only interp. in the y
                    value = ((y2 - y) / (y2 - y1)) * valueLL + ((y - y1) / (y2 - y1)) * valueUL;

                }
                else // normal case, x and y lie within the "cell" given by gridVals[0-3][0-3]
                {
                    // Horizontal distances use RenderUtils.Shortest with the bitmap width, so a
                    // cell that crosses the right-hand edge is measured the short way around. For
                    // example, with width 100, x1=95 and x2=105 give a span of 10.
                    valueL = RenderUtils.Shortest(x2, x, bitmapWidth) / RenderUtils.Shortest(x2, x1, bitmapWidth) * valueLL +
                        RenderUtils.Shortest(x, x1, bitmapWidth) / RenderUtils.Shortest(x2, x1, bitmapWidth) * valueLR;
                    //
                    // consider the values above.  No longer interpolate in the x, but in the y (the r, for radius, is
                    // semantically here)
                    //
                    valueU = RenderUtils.Shortest(x4, x, bitmapWidth) / RenderUtils.Shortest(x4, x3, bitmapWidth) * valueUL +
                        RenderUtils.Shortest(x, x3, bitmapWidth) / RenderUtils.Shortest(x4, x3, bitmapWidth) * valueUR;
                    // This blends the lower and upper edge values by vertical position. When y
                    // equals y1, the result is valueL in full.
                    value = ((y2 - y) / (y2 - y1)) * valueL + ((y - y1) / (y2 - y1)) * valueU;

                }

            return value;

        }

        /// <summary>
        /// Performs an interpolation of the color and value of a given pixel coordinate.
        /// </summary>
        /// <param name="relevantPoints">The neighbouring points to the pixel.</param>
        /// <param name="quadrant">The pixel quadrant.</param>
        /// <param name="datapoint">The center DataPoint.</param>
        /// <param name="x">The x-coordinate of the pixel.</param>
        /// <param name="y">The y-coordinate of the pixel.</param>
        /// <returns>The interpolated color for the given pixel.</returns>
        protected double InterpolateRawValue(
            List<DataPoint> relevantPoints,
            Quadrant quadrant,
            DataPoint datapoint,
            int x,
            int y)
        {
            // This mirrors InterpolateValue but reads RawValue, so the colour grid and the
            // raw-value grid are built with the same weights.
            double rawValue;			// return value

            DataPoint upperLeft = relevantPoints[0];
            DataPoint lowerLeft = relevantPoints[2];
            DataPoint upperRight = relevantPoints[1];
            DataPoint lowerRight = relevantPoints[3];

            double rawValueUL, rawValueLL, rawValueLR, rawValueUR;
            double rawValueU = 0, rawValueL = 0;

            //
            // check if the neighbouring points are even available
            // in normal rendering we only check the current point since the others are inside the interpolation lists
            // however in extended linear interpolation there are cases where some horizontal or vertical points are
            // completely absent from the rendering but yet still part of the interpolation list
            //
            if (!upperLeft.IsNull)
                rawValueUL = upperLeft.RawValue;
            else
                rawValueUL = datapoint.RawValue;
            if (!lowerLeft.IsNull)
                rawValueLL = lowerLeft.RawValue;
            else
                rawValueLL = datapoint.RawValue;
            if (!upperRight.IsNull)
                rawValueUR = upperRight.RawValue;
            else
                rawValueUR = datapoint.RawValue;
            if (!lowerRight.IsNull)
                rawValueLR = lowerRight.RawValue;
            else
                rawValueLR = datapoint.RawValue;


            double x1, x2, x3, x4, y1;
            double y2 = 0;

            x1 = lowerLeft.MidPoint.X;
            x2 = lowerRight.MidPoint.X;
            x3 = upperLeft.MidPoint.X;
            x4 = upperRight.MidPoint.X;
            y1 = lowerLeft.MidPoint.Y;
            y2 = upperLeft.MidPoint.Y;
            // this part of the code checks to see if any of the interpolation points
            // wrap around the end of the image.  If this is true, then the line that
            // wraps the image will result in an interpolated region being 1 pixel.
            // get around this by forcing the interpolation points that are to the
            // left/above the point being rendered to take up a pixel position to the
            // Right/below.
            Wrap(quadrant, ref x1, ref x2);
            // This must unwrap in the same way as InterpolateValue, otherwise the raw grid would
            // shift relative to the image.
            Wrap(quadrant, ref x3, ref x4);
            //
            // Mutually resolve the wrap for both x sets
            //
            x1 = Math.Min(x1, x3);
            x3 = x1;
            x4 = Math.Max(x4, x2);
            x2 = x4;
            //
            // hereforth the mutual resolution carries through the rest of the interpolation
            // because the values have permanently altered (more or less) by this point
            //

            if (y1 == y2 || Math.Abs(y1 - y2) == 1)			// we always return the middle no matter what the x is
                if (x1 == x2 || Math.Abs(x1 - x2) == 1)
                    rawValue = rawValueUL;
                else
                    // we need to get the value for y1, which is at y.  only interp. in the x
                    rawValue = RenderUtils.Shortest(x2, x, bitmapWidth) / RenderUtils.Shortest(x2, x1, bitmapWidth) * rawValueUL +
                        RenderUtils.Shortest(x, x1, bitmapWidth) / RenderUtils.Shortest(x2, x1, bitmapWidth) * rawValueUR;
            else
                if (x1 == x2 || Math.Abs(x1 - x2) == 1)
                {
                    // we need to get the value for y1, which is at y.  only interp. in the y
                    rawValue = ((y2 - y) / (y2 - y1)) * rawValueLL + ((y - y1) / (y2 - y1)) * rawValueUL;

                }
                else // normal case, x and y lie within the "cell" given by gridVals[0-3][0-3]
                {
                    // The cross-edge span comes from RenderUtils.Shortest, as in InterpolateValue.
                    rawValueL = RenderUtils.Shortest(x2, x, bitmapWidth) / RenderUtils.Shortest(x2, x1, bitmapWidth) * rawValueLL +
                        RenderUtils.Shortest(x, x1, bitmapWidth) / RenderUtils.Shortest(x2, x1, bitmapWidth) * rawValueLR;
                    //
                    // consider the values above.  No longer interpolate in the x, but in the y (the r, for radius, is
                    // semantically here)
                    //
                    rawValueU = RenderUtils.Shortest(x4, x, bitmapWidth) / RenderUtils.Shortest(x4, x3, bitmapWidth) * rawValueUL +
                        RenderUtils.Shortest(x, x3, bitmapWidth) / RenderUtils.Shortest(x4, x3, bitmapWidth) * rawValueUR;
                    rawValue = ((y2 - y) / (y2 - y1)) * rawValueL + ((y - y1) / (y2 - y1)) * rawValueU;

                }

            return rawValue;
        }

        /// <summary>
        /// Attempts to arrange the position of a pixel and a neighbouring pixel so they are adjacent.
        /// </summary>
        /// <param name="quadrant">The pixel that is over the edge.</param>
        /// <param name="x1">A specified x-coordinate to wrap.</param>
        /// <param name="x2">A specified x-coordinate to wrap.</param>
        private void Wrap(Quadrant quadrant, ref double x1, ref double x2)
        {
            // x2 is always larger... 
            if (x1 > x2)
            {
                // For left quadrants, with wrapping on, the left coordinate is moved back one
                // bitmap width. With wrapping off, the pair collapses to a single x, which
                // produces the no-width case in the interpolators.
                if (quadrant == Quadrant.UpperLeft || quadrant == Quadrant.LowerLeft)
                {
                    if (dataStream.Wrap)
                        x1 = x1 - bitmapWidth;
                    else
                        x1 = x2;
                }
                else
                {
                    // For right quadrants, with wrapping on, the right coordinate is moved forward
                    // one bitmap width. For example, with width 100, x1=95 and x2=5 become 95 and
                    // 105.
                    if (dataStream.Wrap)
                        x2 = x2 + bitmapWidth;
                    else
                        x2 = x1;
                }
            }
        }
        #endregion
    }
}
