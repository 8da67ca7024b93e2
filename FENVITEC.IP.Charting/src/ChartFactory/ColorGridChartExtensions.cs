/*
 * Builds TeeChart ColorGrid series from a 2-D grid of values and adds them to a chart, with an
 * optional colour-scale palette tool beside the plot. Callers pass either x, y and value arrays
 * directly, or a curve with a depth or a depth range. The curve overloads read the curve's
 * per-depth array values into a grid, averaging across a range, and then call the array overload
 * inside a palette limits scope. The array overload validates the shapes, colours each cell
 * through the palette (optionally blurring the colours through a bitmap) and installs the palette
 * on the series. A BeforeDrawSeries handler repositions every LegendPalette tool on each draw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using AForge.Imaging.Filters;
using FENVITEC.IP.API;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using ColorGrid = Steema.TeeChart.Styles.ColorGrid;
using Graphics3D = Steema.TeeChart.Drawing.Graphics3D;
using LegendPalette = Steema.TeeChart.Tools.LegendPalette;

namespace FENVITEC.IP.Charting.ChartFactory
{
    public static class ColorGridChartExtensions
    {
        /// <summary>
        /// Chooses between raw palette colours and blurred colours, then installs the palette on
        /// the new series. The public caller has already validated the shapes, so neither path sees
        /// an empty grid.
        /// </summary>
        private static ColorGrid PopulateColorGrid(double[] x, double[] y, double[,] image, Palette palette, bool smooth)
        {
            // Cell borders are hidden so neighbouring cells read as one continuous image.
            var colorGrid = new ColorGrid { Pen = { Visible = false } };

            if (smooth)
                AddSmoothedDataToColorGrid(colorGrid, x, y, image, palette);
            else
                AddDataToColorGrid(colorGrid, x, y, image, palette);
            
            // This runs while the caller's temporary palette limits are still in force, because
            // the caller invokes this method inside that using block.
            palette.Install(colorGrid);
            return colorGrid;
        }

        /// <summary>
        /// colorValues must be indexed [x, y], with one row per x value and one column per y value;
        /// for example, 3 x values and 4 y values need a [3,4] array. Palette limits are narrowed
        /// to this grid's values only while the points are coloured. The series is added and its
        /// legend set up after that.
        /// </summary>
        public static ColorGrid AddSeriesToColorGridChart(this TChart chart, double[] xValues, double[] yValues,
            double[,] colorValues, Palette palette, ColorGridLegendPosition colorGridLegendPosition, bool smooth)
        {
            // The null checks come first because the length checks below dereference each array.
            if (xValues == null || yValues == null || colorValues == null)
            {
                throw new ArgumentException("X, Y and color value arrays must be provided");
            }
            if (xValues.Length != colorValues.GetLength(0))
            {
                throw new ArgumentException("X array and the X dimension of the color value array must be the same length");
            }
            if (yValues.Length != colorValues.GetLength(1))
            {
                throw new ArgumentException("Y array and the Y dimension of the color value array must be the same length");
            }
            // This check is reached only when the lengths match, so a zero here also means an
            // empty value array. Rejecting it keeps the smoothing path from creating a zero-sized
            // Bitmap, which would throw.
            if (xValues.Length == 0 || yValues.Length == 0)
            {
                throw new ArgumentException("X and Y array dimensions cannot be zero");
            }
            // A palette needs at least two entries to span a colour range; the one message covers
            // both the null case and the short case.
            if (palette == null || palette.Length < 2)
            {
                throw new ArgumentException("Palette should not be null or empty");
            }

            ColorGrid grid;
            // The limits scope is disposed as soon as the points are coloured, before the series
            // joins the chart.
            using (palette.UsingTemporaryLimits(colorValues))
                grid = PopulateColorGrid(xValues, yValues, colorValues, palette, smooth);
            
            chart.Series.Add(grid);

            // Legend setup runs after the series is in the chart, because the palette tool is
            // bound to this series.
            SetupLegendPalette(chart, grid, colorGridLegendPosition);
            return grid;
        }

        /// <summary>
        /// Adds one point per cell in x-major order. Each point gets the x value, the raw cell
        /// value as second argument, the y value as third argument, and the palette colour for that
        /// value.
        /// </summary>
        private static void AddDataToColorGrid(ColorGrid grid, double[] xValues, double[] yValues, double[,] colorValues, Palette palette)
        {
            for (int xIndex = 0; xIndex < colorValues.GetLength(0); xIndex++)
            {
                for (int yIndex = 0; yIndex < colorValues.GetLength(1); yIndex++)
                {
                    grid.Add(xValues[xIndex], colorValues[xIndex, yIndex], yValues[yIndex], palette.Color(colorValues[xIndex, yIndex]));
                }
            }
        }

        /// <summary>
        /// Paints each cell's palette colour into a bitmap, one pixel per cell, then blurs the
        /// bitmap and reads the blurred colours back. Each point keeps its raw value but shows a
        /// colour mixed with its neighbours.
        /// </summary>
        private static void AddSmoothedDataToColorGrid(ColorGrid grid, double[] xValues, double[] yValues, double[,] colorValues, Palette palette)
        {
            using (Bitmap bitmap = new Bitmap(colorValues.GetLength(0), colorValues.GetLength(1)))
            {
                for (int x = 0; x < colorValues.GetLength(0); x++)
                {
                    for (int y = 0; y < colorValues.GetLength(1); y++)
                    {
                        // The row index is flipped so y index 0 lands on the bottom pixel row;
                        // with 4 y values, y = 0 goes to row 3 and y = 3 goes to row 0.
                        bitmap.SetPixel(x, colorValues.GetLength(1) - y - 1, palette.Color(colorValues[x, y]));
                    }
                }

                SmoothBitmap(bitmap);
                for (int x = 0; x < colorValues.GetLength(0); x++)
                {
                    for (int y = 0; y < colorValues.GetLength(1); y++)
                    {
                        // Reads back with the same flip, so each pixel returns to the cell it came
                        // from.
                        Color color = bitmap.GetPixel(x, colorValues.GetLength(1) - y - 1);
                        grid.Add(xValues[x], colorValues[x, y], yValues[y], color);
                    }
                }
            }
        }

        /// <summary>
        /// Applies AForge's Blur convolution filter in place; a null bitmap is ignored.
        /// </summary>
        private static void SmoothBitmap(Bitmap bitmap)
        {
            if (bitmap == null)
                return;

            Blur blurFilter = new Blur();
            blurFilter.ApplyInPlace(bitmap);
        }
        
        /// <summary>
        /// Shows the curve's array values at a single depth as an xDimension by yDimension grid.
        /// Returns null, leaving the chart untouched, when there is no depth curve or the depth
        /// lies outside its range.
        /// </summary>
        public static ColorGrid AddSeriesToColorGridChart(this TChart chart, FENVITEC.IP.API.ICurve curve, double depth, int xDimension, int yDimension, Palette palette, ColorGridLegendPosition colorGridLegendPosition, bool useLogScale, bool smooth)
        {
            return AddSeriesToColorGridChart(chart, curve, palette, colorGridLegendPosition, useLogScale, smooth,
                                delegate
                                    {
                                        double[] xValues, yValues;
                                        double[,] colorValues;
                                        if (GetArrayValues(curve, depth, xDimension, yDimension, out xValues, out yValues, out colorValues, useLogScale))
                                        {
                                            return new ColourGridValues(xValues, yValues, colorValues);
                                        }
                                        return null;
                                    });
        }

        /// <summary>
        /// Shows the cell-by-cell average of the curve's array values over the samples from
        /// topDepth to bottomDepth. Returns null when the range reaches beyond the depth curve by
        /// more than 0.00001.
        /// </summary>
        public static ColorGrid AddSeriesToColorGridChart(this TChart chart, FENVITEC.IP.API.ICurve curve, double topDepth, double bottomDepth, int xDimension, int yDimension, Palette palette,
            ColorGridLegendPosition colorGridLegendPosition, bool useLogScale, bool smooth)
        {
            return AddSeriesToColorGridChart(chart, curve, palette, colorGridLegendPosition, useLogScale, smooth, 
                delegate
                {
                    double[] xValues, yValues;
                    double[,] colorValues;
                    if (GetArrayValues(curve, topDepth, bottomDepth, xDimension, yDimension, out xValues, out yValues, out colorValues, useLogScale))
                    {
                        return new ColourGridValues(xValues, yValues, colorValues);
                    }
                    return null;
                });
        }

        /// <summary>
        /// Bundles the three arrays produced by the extraction delegate, so that a null result can
        /// signal that no grid could be built.
        /// </summary>
        private class ColourGridValues
        {
            public double[] XValues;
            public double[] YValues;
            public double[,] ColorValues;

            public ColourGridValues(double[] xValues, double[] yValues, double[,] colorValues)
            {
                XValues = xValues;
                YValues = yValues;
                ColorValues = colorValues;
            }
        }

        /// <summary>
        /// Shared path for the curve overloads: the delegate extracts the grid, and a null from it
        /// is returned as a null series without changing the chart. The palette limits come from
        /// the whole curve (log scaled when requested) and wrap the array overload, which opens its
        /// own grid-based limits scope inside this one.
        /// </summary>
        private static ColorGrid AddSeriesToColorGridChart(this TChart chart, FENVITEC.IP.API.ICurve curve, Palette palette, ColorGridLegendPosition colorGridLegendPosition, bool useLogScale, bool smooth, Func<ColourGridValues> getColourValues)
        {

            // Checked before the delegate runs, because the delegate reads from the curve.
            if (curve == null)
            {
                throw new ArgumentNullException("curve", "curve cannot be null");
            }

            var colourValues = getColourValues();
            if (colourValues == null)
                return null;

            ColorGrid colorGrid;
            using (palette.UsingTemporaryLimits(curve, useLogScale))
            {
                colorGrid = chart.AddSeriesToColorGridChart(colourValues.XValues, colourValues.YValues, colourValues.ColorValues, palette, colorGridLegendPosition, smooth);
            }
            return colorGrid;
        }

        /// <summary>
        /// Takes the grid shape from the curve's attributes: RowCount gives the x dimension and
        /// ColumnCount the y dimension. Each falls back to 1 when its text does not parse as an
        /// integer; for example, RowCount "8" with an unparsable ColumnCount gives an 8 by 1 grid.
        /// </summary>
        public static ColorGrid AddSeriesToColorGridChart(this TChart chart, FENVITEC.IP.API.ICurve curve, double depth, Palette palette, ColorGridLegendPosition colorGridLegendPosition, bool useLogScale, bool smooth)
        {
            if (curve == null)
            {
                throw new ArgumentNullException("curve", "curve cannot be null");
            }

            int xDimension;
            if (!int.TryParse(curve.Attribute["RowCount"], out xDimension))
            {
                xDimension = 1;
            }
            int yDimension;
            if (!int.TryParse(curve.Attribute["ColumnCount"], out yDimension))
            {
                yDimension = 1;
            }

            return chart.AddSeriesToColorGridChart(curve, depth, xDimension, yDimension, palette, colorGridLegendPosition, useLogScale, smooth);
        }

        private static void SetupLegendPalette(TChart chart, ColorGrid grid, ColorGridLegendPosition
                                                                            colorGridLegendPosition)
        {
            // The ordinary legend is hidden in every case; the colour scale appears only through
            // the palette tool.
            chart.Legend.Visible = false;
            // Only Left and Right attach a handler. Because the handler recomputes positions from
            // the chart's current width and height before each series draw, the palette follows
            // chart resizes.
            switch (colorGridLegendPosition)
            {
                case ColorGridLegendPosition.Left:
                    chart.BeforeDrawSeries += ChartBeforeDrawSeriesPositionLegendPaletteLeft;
                    break;
                case ColorGridLegendPosition.Right:
                    chart.BeforeDrawSeries += ChartBeforeDrawSeriesPositionLegendPaletteRight;
                    break;
            }
            // With None, no palette tool is created and the margins are left unchanged.
            if (colorGridLegendPosition != ColorGridLegendPosition.None)
            {

                // The palette is bound to this series, drawn without pen, gradient or border, and
                // given a width of 70.
                var paletteTool = new LegendPalette(chart.Chart)
                {
                    Series = grid,
                    Pen = { Visible = false },
                    Gradient = { Visible = false },
                    Axis = LegendPaletteAxis.laOther,
                    Border = { Visible = false },
                    Width = 70
                };

                // The margin on the palette's side is set to 80, wider than the 70-wide palette;
                // the opposite margin is set to 10.
                switch (colorGridLegendPosition)
                {
                    case ColorGridLegendPosition.Left:
                        chart.Panel.MarginLeft = 80;
                        chart.Panel.MarginRight = 10;
                        break;
                    case ColorGridLegendPosition.Right:
                        chart.Panel.MarginLeft = 10;
                        chart.Panel.MarginRight = 80;
                        break;
                }

                FixupLegendPalette(paletteTool);
            }
        }

        /// <summary>
        /// Styles the palette's own internal chart: no outer bevel, pixel margins, and a right axis
        /// with shared defaults but no grid, ticks or axis line. Returns without change if that
        /// chart cannot be reached.
        /// </summary>
        private static void FixupLegendPalette(LegendPalette legend)
        {
            var legendChart = GetTChartInstanceFromLegendPalette(legend);
            if (legendChart == null)
                return;

            legendChart.Panel.Bevel.Outer = BevelStyles.None;
            ChartFactoryService.SetAxisDefaults(legendChart.Axes.Right);
            legendChart.Panel.MarginUnits = Steema.TeeChart.PanelMarginUnits.Pixels;
            legendChart.Axes.Right.Grid.Visible = false;
            legendChart.Axes.Right.Ticks.Visible = false;
            legendChart.Axes.Right.AxisPen.Visible = false;
        }

        /// <summary>
        /// Draw handler for Left placement. It positions every LegendPalette tool in the drawn
        /// chart, not only the one created for a particular series.
        /// </summary>
        private static void ChartBeforeDrawSeriesPositionLegendPaletteLeft(object sender, Graphics3D graphics3D)
        {
            foreach (var paletteTool in LegendPalettes(graphics3D.Chart))
            {
                PositionLegendPalette(paletteTool, ColorGridLegendPosition.Left);
            }
        }

        private static void ChartBeforeDrawSeriesPositionLegendPaletteRight(object sender, Graphics3D graphics3D)
        {
            foreach (var paletteTool in LegendPalettes(graphics3D.Chart))
            {
                PositionLegendPalette(paletteTool, ColorGridLegendPosition.Right);
            }
        }

        /// <summary>
        /// Lazily yields the chart's tools that are LegendPalette instances and skips every other
        /// tool type.
        /// </summary>
        internal static IEnumerable<LegendPalette> LegendPalettes(Steema.TeeChart.Chart chart)
        {
            foreach (var tool in chart.Tools)
            {
                var paletteTool = tool as LegendPalette;
                if (paletteTool != null)
                {
                    yield return paletteTool;
                }
            }
        }

        /// <summary>
        /// Places the palette in pixels just inside the chart edge. It then aligns the internal
        /// chart's vertical margins with the main chart's left axis, so the scale spans the same
        /// height as the plot area.
        /// </summary>
        private static void PositionLegendPalette(LegendPalette legend, ColorGridLegendPosition colorGridLegendPosition)
        {
            legend.PositionUnits = Steema.TeeChart.PositionUnits.Pixels;
            // Left placement sits 1 pixel from the left edge. Right placement on a 600-wide chart
            // with a 70-wide palette gives 600 - 70 - 1 = 529.
            legend.Left = colorGridLegendPosition == ColorGridLegendPosition.Left ? 1 : legend.Chart.Width - legend.Width - 1;
            legend.Top = 1;
            legend.Height = legend.Chart.Height - 2;
            var underlyingChart = GetTChartInstanceFromLegendPalette(legend);
            if (underlyingChart == null)
                return;

            underlyingChart.Chart.Panel.MarginUnits = Steema.TeeChart.PanelMarginUnits.Pixels;
            // With a chart 400 high whose left axis rectangle runs from 30 to 360, the margins
            // become 31 at the top and 400 - 360 - 1 = 39 at the bottom.
            underlyingChart.Chart.Panel.MarginTop = legend.Chart.Axes.Left.AxisRect().Top + 1;
            underlyingChart.Chart.Panel.MarginBottom = legend.Chart.Height - legend.Chart.Axes.Left.AxisRect().Bottom - 1;
        }

        /// <summary>
        /// Reads the palette's non-public instance field fChart through reflection. Returns null
        /// when no such field exists or its value is not a TChart, and callers then skip their
        /// styling.
        /// </summary>
        private static TChart GetTChartInstanceFromLegendPalette(LegendPalette legend)
        {
            var fieldInfo = legend.GetType().GetField("fChart",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (fieldInfo == null)
                return null;

            return fieldInfo.GetValue(legend) as TChart;
        }

        #region Get ColourGridValue methods from ICurve/well data
        /// <summary>
        /// Fills colourValues from the curve's values at the depth curve index for depth. Returns
        /// false with empty arrays when there is no curve or depth curve, or when depth lies
        /// outside the inclusive TopDepth to BottomDepth range.
        /// </summary>
        internal static bool GetArrayValues(FENVITEC.IP.API.ICurve arrayCurve, double depth, int xDimension, int yDimension, out double[] xValues, out double[] yValues, out double[,] colourValues, bool useLogScale)
        {
            var depthCurve = arrayCurve != null ? arrayCurve.CurveSet.DepthCurve : null;
            
            if (depthCurve == null || depth < depthCurve.TopDepth ||  depth > depthCurve.BottomDepth)
            {
                colourValues = new double[0,0];
                xValues = new double[0];
                yValues = new double[0];
                return false;
            }

            colourValues = new double[xDimension,yDimension];
            var depthCurveIndex = depthCurve.GetIndex(depth);
            FillColourValuesArray(depthCurveIndex, arrayCurve, xDimension, yDimension, useLogScale, colourValues);
            PopulateXAndYArrays(xDimension, yDimension, out xValues, out yValues);
            return true;
        }

        /// <summary>
        /// Averages the grids of every sample index from topDepth's index to bottomDepth's index,
        /// inclusive. The range may overshoot the depth curve by up to 0.00001 at either end;
        /// beyond that the method returns false with empty arrays.
        /// </summary>
        internal static bool GetArrayValues(FENVITEC.IP.API.ICurve arrayCurve, double topDepth, double bottomDepth, int xDimension, int yDimension, out double[] xValues, out double[] yValues, out double[,] colourValues, bool useLogScale)
        {
            var depthCurve = arrayCurve != null ? arrayCurve.CurveSet.DepthCurve : null;
            
            if (depthCurve == null || depthCurve.TopDepth - topDepth > 0.00001 || bottomDepth - depthCurve.BottomDepth> 0.00001)
            {
                colourValues = new double[0,0];
                xValues = new double[0];
                yValues = new double[0];
                return false;
            }

            var valueList = new List<double[,]>();
            // The upper bound is re-evaluated on each pass. When topDepth's index is above
            // bottomDepth's index, the loop runs zero times, no samples are collected and every
            // cell ends as -999.
            for (var depthCurveIndex = depthCurve.GetIndex(topDepth); depthCurveIndex <= depthCurve.GetIndex(bottomDepth); depthCurveIndex++)
            {
                var currentValues = new double[xDimension, yDimension];
                FillColourValuesArray(depthCurveIndex, arrayCurve, xDimension, yDimension, useLogScale, currentValues);
                valueList.Add(currentValues);
            }

            // Sums and counts are kept per cell, so each cell is averaged over its own valid
            // samples; for example, samples 2, -999 and 4 give (2 + 4) / 2 = 3.
            colourValues = new double[xDimension, yDimension];
            var valueCounts = new int[xDimension, yDimension];
            foreach (var currentArray in valueList)
            {
                for (int yIndex = 0; yIndex < yDimension; yIndex++)
                {
                    for (int xIndex = 0; xIndex < xDimension; xIndex++)
                    {
                        if (!currentArray[xIndex, yIndex].Equals(-999d))
                        {
                            colourValues[xIndex, yIndex] += currentArray[xIndex, yIndex];
                            valueCounts[xIndex, yIndex]++;
                        }
                    }
                }
            }

            for (int yIndex = 0; yIndex < yDimension; yIndex++)
            {
                for (int xIndex = 0; xIndex < xDimension; xIndex++)
                {
                    // Missing cells hold -999 and are left out of the average; a cell missing at
                    // every sample stays -999.
                    colourValues[xIndex, yIndex] = valueCounts[xIndex, yIndex] > 0
                        ? colourValues[xIndex, yIndex] / valueCounts[xIndex, yIndex]
                        : -999d;
                }
            }
            
            // The x and y arrays are plain cell indices, not depths or physical positions.
            PopulateXAndYArrays(xDimension, yDimension, out xValues, out yValues);
            return true;
        }

        /// <summary>
        /// Writes one sample's flat value list into the grid row by row, with x varying fastest,
        /// and applies log10 scaling when requested.
        /// </summary>
        private static void FillColourValuesArray(int valuesDepthIndex, FENVITEC.IP.API.ICurve arrayCurve, int xDimension, int yDimension, bool useLogScale, double[,] colourValues)
        {
            // Get the values for the current depth
            var xValuesForCurrentDepth = arrayCurve.GetXValues(valuesDepthIndex, 1, arrayCurve.CurveSet);

            for (int yIndex = 0; yIndex < yDimension; yIndex++)
            {
                for (int xIndex = 0; xIndex < xDimension; xIndex++)
                {
                    // With xDimension 3, cell (1, 2) reads flat index 2 * 3 + 1 = 7. An index past
                    // the end of the fetched values yields -999, so a short list leaves its
                    // trailing cells missing.
                    var valueIndex = yIndex*xDimension + xIndex;
                    var value = valueIndex >= 0 && valueIndex < xValuesForCurrentDepth.Length
                                           ? xValuesForCurrentDepth[valueIndex]
                                           : -999d;
                    if (useLogScale && !value.Equals(-999d))
                    {
                        // Non-positive values become 0 instead of the -infinity or NaN that log10
                        // would give; for example, 100 becomes 2 and -5 becomes 0. -999 is
                        // excluded before this step, so missing markers stay recognisable.
                        value = (value <= 0 ? 0 : Math.Log10(value));
                    }
                    colourValues[xIndex, yIndex] = value;
                }
            }
            
        }

        /// <summary>
        /// Produces index sequences; for example, xDimension 3 gives {0, 1, 2}, and a zero
        /// dimension gives an empty array.
        /// </summary>
        private static void PopulateXAndYArrays(int xDimension, int yDimension, out double[] xValues, out double[] yValues)
        {
            xValues = new double[xDimension];
            for (int xIndex = 0; xIndex < xDimension; xIndex++)
            {
                xValues[xIndex] = xIndex;
            }
            yValues = new double[yDimension];
            for (int yIndex = 0; yIndex < yDimension; yIndex++)
            {
                yValues[yIndex] = yIndex;
            }
        }
        #endregion
    }
}
