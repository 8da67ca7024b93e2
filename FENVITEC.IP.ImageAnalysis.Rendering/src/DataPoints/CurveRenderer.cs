using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.ImageAnalysis.CustomStructures;
using FENVITEC.IP.Charting;

namespace FENVITEC.IP.ImageAnalysis.Rendering.DataPoints
{
    /// <summary>
    /// Draws each point as a horizontal bar on every scanline. The bar starts at a
    /// spline-interpolated left edge, and its length is proportional to the spline-interpolated
    /// value times the curve scaling factor.
    /// </summary>
    public class CurveRenderer : LinearInterpolationRenderer
    {
        protected enum Half
        {
            Upper, Lower
        }

        /// <summary>
        /// This value is stored and exposed through the property below, but nothing in this class
        /// reads it.
        /// </summary>
        private double pixelHeightMultiplier = 1;
        protected List<DataPoint> points = new List<DataPoint>();
        /// <summary>
        /// The number of rows taken above and below the current point as spline support. A value of
        /// 3 gives up to seven samples per column.
        /// </summary>
        private int interpolationPoints = 3;

        /// <summary>
        /// Initializes a new instance of the CurveRenderer class.
        /// </summary>
        /// <param name="dataStream">The PointStream that the renderer will draw.</param>
        /// <param name="settings">
        /// Specifies values used for rendering data points; such as boundary colors, boundary widths, etc.
        /// </param>
        /// <param name="tool">The tool being used to manipulate the data stream.</param>
        /// <param name="minValue">The minimum intensity value in the data stream.</param>
        /// <param name="maxValue">The maximum intensity value in the data stream.</param>
        public CurveRenderer(
            PointStream dataStream, 
            ToolDrawingSettings settings,
            Tool tool, 
            double minValue, 
            double maxValue)
            : base(dataStream, settings, tool, minValue, maxValue)
        {
        }

        public double PixelHeightMultiplier
        {
            set { pixelHeightMultiplier = value; }
            get { return pixelHeightMultiplier; }
        }

        /// <summary>
        /// Unlike the base renderer, a row becomes Ready only once interpolationPoints rows exist
        /// beyond it in the render direction. Row fullness is not checked here.
        /// </summary>
        internal override void UpdateRowState(PointRow row)
        {
            if (row.State == PointRowState.Unknown)
            {
                if (dataStream.State == PointStreamState.Closed)
                {
                    row.State = PointRowState.Ready;
                    return;
                }
                    
                // When rendering backwards, a row is ready only if its index is greater than
                // interpolationPoints, which means rows 0 through 3 wait until the stream closes.
                if (direction == RenderDirection.Backwards && dataStream.Rows.IndexOf(row) > interpolationPoints)
                {
                    // only finish a row when we are rendering backwards AND the row is not the first row
                    // OR rendering forwards AND the row is not the last row
                    row.State = PointRowState.Ready;
                }
                else if (direction == RenderDirection.Forwards && 
                    (dataStream.Rows.Count > dataStream.Rows.IndexOf(row) + interpolationPoints))
                {
                    row.State = PointRowState.Ready;
                }
            }
        }

        /// <summary>
        /// Rows are walked in stream order, and the points within each ready row are processed last
        /// to first.
        /// </summary>
        protected override void ProcessRows()
        {
            foreach (PointRow row in dataStream.Rows)
            {
                if (row.State == PointRowState.Unknown)
                    UpdateRowState(row);

                // The count includes points that were already processed on earlier passes and
                // points newly drawn now. IsNull points are never counted.
                int count = 0;

                if (row.State == PointRowState.Ready)
                {
                    DataPointList list = new DataPointList();
                    list.AddRange(row.Points);
                    // The points are copied into a new list before reversing, so the row's own
                    // point order is left unchanged.
                    list.Reverse();

                    foreach (DataPoint point in list)
                    {
                        if (point.State == DataPointState.Unknown)
                        {
                            if (point.IsNull == false)
                            {
                                if (ProcessDataPoint(point) == true)
                                    count++;
                            }
                        }
                        else
                            count++;
                    }

                    // maximum amount of points successfully rendered for a row
                    if (count == dataStream.ActualPointsPerRow || dataStream.State == PointStreamState.Closed)
                    {
                        row.State = PointRowState.Finished;
                    }
                }
            }
        }

        /// <summary>
        /// The base class's static lock is shared here as well, because the points cache is an
        /// instance field that gets cleared and refilled on every call.
        /// </summary>
        protected override bool ProcessDataPoint(DataPoint dataPoint)
        {
            lock (LinearInterpolationRenderer.threadLock)
            {
                // clear the points each time we call this method this is to prevent useless operations
                points.Clear();

                Rectangle region = dataPoint.Area;

                // Get the relevant points offline
                List<DataPoint> relevantPoints = GetRelevantPoints(dataPoint);
                if (relevantPoints == null)
                {
                    // this means the top row wasn't available to give us our upper points
                    return false;
                }

                //
                // COMPENSATE FOR MORE THAN ONE ROW WITH THE SAME ROW INDEX
                //
                List<DataPoint> relevantPointsCopy = new List<DataPoint>();
                // This loop builds relevantPointsCopy, but nothing below reads it. The
                // interpolation uses relevantPoints.
                foreach (DataPoint currentPoint in relevantPoints)
                {
                    bool add = false;
                    foreach (DataPoint testPoint in relevantPointsCopy)
                    {
                        if (currentPoint.Area == testPoint.Area)
                        {
                            if (currentPoint.Value == currentPoint.Value)
                            {
                                add = true;
                            }
                        }
                    }
                    if (!add)
                    {
                        relevantPointsCopy.Add(currentPoint);
                    }
                }
                //
                // HOW MUCH TO SCALE HEIGH OF CURVE BY
                //
                double gain = toolDrawingSettings.ToolSettings.CurveScalingFactor;

                // for this point, we go y coordinate by ycoordiante
                // so there is one scanline per loop
                for (int y = region.Top; y < region.Bottom; y++)
                {
                    //
                    // recalculate the interpolation points because they may be dynamic
                    //
                    relevantPoints = GetRelevantPoints(dataPoint);
                    // GetRelevantPoints returns the cached list for this point, so every scanline
                    // interpolates from the same column samples.
                    double value = InterpolateValue(relevantPoints, dataPoint, (double)y);
                    double rawValue = InterpolateRawValue(relevantPoints, dataPoint, (double)y);
                    int xLeft = InterpolateXLeft(relevantPoints, dataPoint, (double)y);
                    // The bar length in pixels is the area width times gain times value. For
                    // example, with width 20, gain 1 and value 0.5, the bar is 10 pixels long.
                    int xRight = (int)((double)xLeft + dataPoint.Area.Width * gain * value);
                    //
                    // should we shade between the edge of the curve and the left edge?
                    //
                    if (toolDrawingSettings.ToolSettings.EnableCurveShading)
                    {
                        // draw a line connecting the two points
                        for (int x = xLeft; x < xRight; x++)
                        {
                            // do scaled colouring
                            byte[] colour = GetColour(value, rawValue);

                            // now write the pixel to the bitmap at the calculated resolution
                            WritePixel(x, y, colour);
                            WriteRawValue(x, y, rawValue);
                        }
                        // The edge joins this scanline to the one above it, so the first scanline
                        // only gets its fill.
                        if (y > region.Top)
                        {
                            DrawCurveEdge(
                                dataPoint,
                                relevantPoints,
                                gain,
                                y,
                                xRight,
                                white);
                        }
                    }
                    else
                    {
                        // Without shading, only the outline of the curve is drawn, in black, and
                        // this happens on every scanline, including the first.
                        DrawCurveEdge(
                            dataPoint,
                            relevantPoints,
                            gain,
                            y,
                            xRight,
                            black);
                    }
                }

                dataPoint.State = DataPointState.Finished;

                return true;
            }
        }

        private void DrawCurveEdge(
            DataPoint dataPoint,
            List<DataPoint> relevantPoints,
            double gain,
            int y,
            int xRight,
            byte[] edgeColour)
        {
            // The curve is evaluated at y-1 and at y-0.5, and the edge is stepped across that
            // range, so consecutive scanlines are joined by a continuous run of pixels instead of
            // isolated dots.
            double valueAbove = InterpolateValue(relevantPoints, dataPoint, (double)y - 1);
            int xLeftAbove = InterpolateXLeft(relevantPoints, dataPoint, (double)y - 1);
            int xRightAbove = (int)((double)xLeftAbove + dataPoint.Area.Width * gain * valueAbove);
            
            double value = InterpolateValue(relevantPoints, dataPoint, (double)y - 0.5);
            int xLeft = InterpolateXLeft(relevantPoints, dataPoint, (double)y - 0.5);
            int xRightTemp = (int)((double)xLeft + dataPoint.Area.Width * gain * value);
            
            //
            // draw the edge of the curve
            //
            WritePixel(xRightAbove, y - 1, edgeColour);
            // This loop moves one pixel at a time toward the midpoint x on the previous scanline.
            // When the two ends are equal, it writes nothing.
            for (int x = xRightAbove; x != (xRightTemp); x += Math.Sign(xRightTemp - xRightAbove))
            {
                WritePixel(x, y - 1, edgeColour);
            }
            // This loop continues from the midpoint toward this scanline's right edge, and the
            // final WritePixel below fills in the end pixel.
            for (int x = xRightTemp; x != (xRight); x += Math.Sign(xRight - xRightTemp))
            {
                WritePixel(x, y, edgeColour);
            }
            WritePixel(xRight, y, edgeColour);
        }


        /// <summary>
        /// Fits a spline through each sample's area left edge as a function of its midpoint Y, then
        /// rounds half away from zero.
        /// </summary>
        private int InterpolateXLeft(List<DataPoint> relevantPoints, DataPoint dataPoint, double y)
        {
            int value = 0;

            List<double> x = new List<double>();
            List<double> points = new List<double>();

            int minPointLeft = int.MaxValue;
            int maxPointLeft = int.MinValue;

            foreach (DataPoint relevantPoint in relevantPoints)
            {
                x.Add((double)relevantPoint.MidPoint.Y);

                int xTemp = relevantPoint.Area.Left;

                if (xTemp < minPointLeft)
                    minPointLeft = xTemp;
                if (xTemp > maxPointLeft)
                    maxPointLeft = xTemp;

                points.Add((double)xTemp);
            }

            // When the samples' left edges span more than the short way around the bitmap, the
            // column crosses the wrap. Every left edge in the first half is then shifted by one
            // bitmap width so the spline sees a continuous run.
            if (maxPointLeft - minPointLeft > RenderUtils.Shortest(maxPointLeft, minPointLeft, bitmapWidth))
                for (int i = 0; i < points.Count; i++)
                    if (points[i] < bitmapWidth / 2)
                        points[i] += bitmapWidth;

            SplineInterp interpolation = new SplineInterp(x, points);
            value = (int)Math.Round(interpolation.interp(y), MidpointRounding.AwayFromZero);

            return value;
        }

        /// <summary>
        /// Interpolates the value of a curve point for a given scanline.
        /// </summary>
        /// <param name="relevantPoints">The neighbouring points to the current point.</param>
        /// <param name="dataPoint">The current point.</param>
        /// <param name="y">The scanline.</param>
        /// <returns>The value of the current point at the given scanline.</returns>
        private double InterpolateValue(List<DataPoint> relevantPoints, DataPoint dataPoint, double y)
        {
            double value = 0;

            List<double> x = new List<double>();
            List<double> points = new List<double>();

            foreach (DataPoint relevantPoint in relevantPoints)
            {
                x.Add((double)relevantPoint.MidPoint.Y);
                points.Add(relevantPoint.Value);
            }

            // The samples are passed to SplineInterp in row order, which gives increasing midpoint
            // Y for a column.
            SplineInterp interpolation = new SplineInterp(x, points);
            value = interpolation.interp(y);

            return value;
        }

        /// <summary>
        /// Interpolates the raw value of a curve point for a given scanline.
        /// </summary>
        /// <param name="relevantPoints">The neighbouring points to the current point.</param>
        /// <param name="dataPoint">The current point.</param>
        /// <param name="y">The scanline.</param>
        /// <returns>The raw value of the current point at the given scanline.</returns>
        private double InterpolateRawValue(List<DataPoint> relevantPoints, DataPoint dataPoint, double y)
        {
            double rawValue = 0;

            List<double> x = new List<double>();
            List<double> points = new List<double>();

            foreach (DataPoint relevantPoint in relevantPoints)
            {
                x.Add((double)relevantPoint.MidPoint.Y);
                points.Add(relevantPoint.RawValue);
            }

            // The raw grid uses the same spline as the displayed value, so the two stay
            // consistent.
            SplineInterp interpolation = new SplineInterp(x, points);
            rawValue = interpolation.interp(y);

            return rawValue;
        }

        /// <summary>
        /// Configures the list of points required for rendering the current point.
        /// </summary>
        /// <param name="dataPoint">The current point.</param>
        /// <returns>The list of points required for rendering the current point.</returns>
        protected List<DataPoint> GetRelevantPoints(DataPoint dataPoint)
        {
            List<DataPoint> cachedPoints = null;
            // The points field is used as the cache for this point, and the list is refilled only
            // after ProcessDataPoint has cleared it.
            cachedPoints = points;

            if (cachedPoints == null || cachedPoints.Count == 0)
            {
                int rowIndex = dataStream.Rows.IndexOf(dataPoint.Row);
                int columnIndex = dataPoint.Row.Points.IndexOf(dataPoint);

                // The sample window covers interpolationPoints rows above and below the current
                // point, clamped to the rows that exist.
                int upperRowIndex = rowIndex - interpolationPoints;
                int lowerRowIndex = rowIndex + interpolationPoints;

                // bounds check the row indexes, would be out of bounds if we were dealing with the top/bottom row indexes
                // taking off or adding one to get the top/bottom row for interpolation
                // if this is the case then just use the above or below row instead
                upperRowIndex = (upperRowIndex < 0) ? 0 : upperRowIndex;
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
                // Partially filled rows at either end of the window are skipped, one step inward
                // each, so that only complete rows supply samples.
                if ((dataStream.Rows[lowerRowIndex].Points.Count < dataStream.ActualPointsPerRow)
                        && (lowerRowIndex > 0))
                    lowerRowIndex--;

                // make sure that upperRowIndex is <= to lowerRowIndex;
                if (lowerRowIndex < upperRowIndex)
                {
                    return null;    // this is the value that hooks into the loop that can come from this point back up to
                }

                for (int i = upperRowIndex; i <= lowerRowIndex; i++)
                {
                    DataPointList reorderedRow = RenderUtils.GetReorderedRow(
                        dataStream.Rows[i].Points,
                        dataPoint,
                        columnIndex,
                        bitmapWidth);
                    // One sample is taken per row in the window, all at the current point's column
                    // after reordering. The list therefore runs from the top of the window to the
                    // bottom.
                    DataPoint currentColumnPoint = reorderedRow[columnIndex];

                    cachedPoints.Add(currentColumnPoint);
                }
            }
            return cachedPoints;
        }
    }
}
