/*
 * Builds a grouped box-and-whisker chart. Validation requires every series to have the same number
 * of values, a title, a colour and both box bounds. Then one Box series is created for each
 * series-and-category pair. Boxes for category i are centred around x = i and spread across the
 * category by the spacing setting. The width setting is divided among all boxes to size them.
 * CreateBox styles each Box from a BoxWhiskerValues, and the bottom axis is then relabelled with
 * the category names and clamped half a unit beyond the first and last index.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Steema.TeeChart;
using Steema.TeeChart.Styles;

namespace FENVITEC.IP.Charting.ChartFactory
{
    public static class BoxWhiskerChartExtensions
    {
        #region Constants

        /// <summary>
        /// Lower bound for the box size computed from the width setting, so a chart with many boxes
        /// still draws a visible rectangle.
        /// </summary>
        private const int MinBoxWidth = 2;

        #endregion
        #region Methods

        public static Box[] AddSeriesToBoxChart(this TChart chart, BoxWhiskerSeries[] allSeries, string[] xAxisLabels,
            BoxWhiskerSpacing spacing, BoxWhiskerWidth width)
        {
            // Validate
            if (allSeries == null || allSeries.Length == 0 || allSeries[0] == null)
            {
                throw new ArgumentException("At least one box and whisker series must be provided");
            }
            int valuesPerSeries = allSeries[0].Values == null ? 0 : allSeries[0].Values.Length;
            if (valuesPerSeries == 0)
            {
                throw new ArgumentException("At least one box and whisker value should be provided in each series");
            }
            if (xAxisLabels == null || xAxisLabels.Length != valuesPerSeries)
            {
                throw new ArgumentException("Number of X axis labels should match the number of values in each series");
            }
            for (int s = 0; s < allSeries.Length; s++)
            {
                if (s > 0 && allSeries[s].Values.Length != valuesPerSeries)
                {
                    throw new ArgumentException("Number of values should be the same in all series");
                }
                if (allSeries[s].Title == null)
                {
                    throw new ArgumentException("Series title must be provided for all series");
                }
                // Color.Empty is the default of an unassigned Color property, so a series whose
                // colour was never set is rejected here.
                if (allSeries[s].Color == Color.Empty)
                {
                    throw new ArgumentException("Series color must be a valid color for all series");
                }
                // Median and whiskers may stay NaN and are then not drawn by CreateBox; only the
                // two box bounds are required.
                foreach (BoxWhiskerValues values in allSeries[s].Values)
                {
                    if (double.IsNaN(values.LowerBox))
                    {
                        throw new ArgumentException("Lower box value must be specified for all series values");
                    }
                    if (double.IsNaN(values.UpperBox))
                    {
                        throw new ArgumentException("Upper box value must be specified for all series values");
                    }
                }
            }
            // Calculations
            int totalSeries = allSeries.Length;
            int totalLabels = allSeries[0].Values.Length;
            int totalBoxes = totalSeries * totalLabels;

            // make this integral because some funny artifacts appear during zooming
            int calculatedBoxWidth = (int)width / totalBoxes;
            if (calculatedBoxWidth < MinBoxWidth)
            {
                calculatedBoxWidth = MinBoxWidth;
            }

            // spacing defines the proportion of overlap between bars on the same 
            // category
            double spacingValue = (int) spacing / 100.0;
            // With n series and s = spacing/100, totalBoxSpacing is the span the box centres of
            // one category spread over. Example: s = 0.5, n = 3 gives 1 - 0.5/(0.5·2 + 0.5) = 1 -
            // 0.333 = 0.667. s = 0 gives 1, and s = 1 gives 0, so all boxes coincide.
            double totalBoxSpacing = 1 - spacingValue/((1 - spacingValue)*(totalSeries - 1) + spacingValue);

            // position is the offset of the first series from the category index, and position2 is
            // the step between series. For the example above they are -0.333 and 0.333, which puts
            // boxes at i - 0.333, i and i + 0.333. A single series is centred at 0 directly, which
            // also avoids the 0/0 the formula gives for one series at spacing 0.
            double position = totalSeries == 1 ? 0.0 : -totalBoxSpacing / 2;
            double position2 = totalSeries == 1 ? 0.0 : totalBoxSpacing / (totalSeries - 1);
                
            // Create the boxes
            Box[] boxArray = new Box[totalSeries * totalLabels];
            // The array is filled series-major, so the box for series s and category i ends up at
            // index s * totalLabels + i.
            int bi = 0;
            for (int s = 0; s < allSeries.Length; s++)
            {
                BoxWhiskerSeries ser = allSeries[s];
                // The x axis uses index values from 0 to totalLabels-1
                for (int i = 0; i < ser.Values.Length; i++)
                {
                    double thePosition = position + i + position2 * s;
                    // Only the first box of each series is shown in the legend, which gives one
                    // legend entry per series.
                    Box newBox = CreateBox(i == 0, thePosition, ser.Values[i], ser.Title, ser.Color,
                                            calculatedBoxWidth);
                    chart.Series.Add(newBox);
                    boxArray[bi] = newBox;
                    bi++;
                }
            }

            // Add X axis labels
            AxisLabelsItems items = chart.Axes.Bottom.Labels.Items;
            // Existing custom labels are cleared so that labels from an earlier call do not
            // remain; each category name is then placed at its index.
            items.Clear();
            for (int i = 0; i < totalLabels; i++)
            {
                items.Add(i, xAxisLabels[i]);
            }
            chart.Axes.Bottom.Visible = true;
            chart.Axes.Bottom.AutomaticMinimum = false;
            chart.Axes.Bottom.AutomaticMaximum = false;
            // Fixing the range to -0.5 .. totalLabels - 0.5 gives every category a unit-wide slot
            // centred on its index. It also replaces the 0 .. 8 range that
            // CreateBoxAndWhiskerChart sets.
            chart.Axes.Bottom.Minimum = -0.5;
            chart.Axes.Bottom.Maximum = totalLabels - 0.5;

            return boxArray;
        }

        /// <summary>
        /// Builds one Box series holding a single box at the given x position. The box is drawn as
        /// a rectangle pointer in the series colour, with an optional median line and optional
        /// whiskers.
        /// </summary>
        private static Box CreateBox(bool showInLegend, double position, BoxWhiskerValues boxWhisker, string seriesTitle, Color seriesColor,
            int boxWidth)
        {
            Box newBox = new Box();
            newBox.Title = seriesTitle;
            newBox.XValues.Order = ValueListOrder.Ascending;
            newBox.ShowInLegend = showInLegend;
            // The box uses the quartile, median and whisker values assigned below rather than
            // values derived from its data points.
            newBox.UseCustomValues = true;
            newBox.Color = Color.Black;
            newBox.ColorEach = false;
            newBox.LinePen.Color = seriesColor;
            // used for drawing box
            newBox.Pointer.Visible = true;
            newBox.Pointer.Brush.Color = seriesColor;
            newBox.Pointer.Pen.Color = Color.Black;
            newBox.Pointer.Style = PointerStyles.Rectangle;
            newBox.Pointer.HorizSize = newBox.Pointer.VertSize = boxWidth;
            newBox.Position = position;
            // extreme values
            newBox.ExtrOut.Visible = false;
            // mild values
            newBox.MildOut.Visible = false;
            // Marks
            newBox.Marks.Visible = false;
            // Quartile 1 (lower box)
            newBox.Quartile1 = boxWhisker.LowerBox;
            // Quartile 3 (upper box)
            newBox.Quartile3 = boxWhisker.UpperBox;
            // Median
            newBox.MedianPen.Visible = !double.IsNaN(boxWhisker.Median);
            newBox.MedianPen.Style = DashStyle.Dot;
            if (!double.IsNaN(boxWhisker.Median))
            {
                newBox.Median = boxWhisker.Median;
            }
            // Whisker lines
            newBox.WhiskerPen.Visible = !double.IsNaN(boxWhisker.LowerWhisker) && !double.IsNaN(boxWhisker.UpperWhisker);
            // Whiskers are drawn only when both ends are given; if either is NaN, neither adjacent
            // point is set.
            if (newBox.WhiskerPen.Visible)
            {
                newBox.AdjacentPoint1 = boxWhisker.LowerWhisker;
                newBox.AdjacentPoint3 = boxWhisker.UpperWhisker;
            }
            // Add the quartile values.
            // Need to do this so that the custom Y axis values are auto-minmax scaled to include the box values. 
            newBox.Add(newBox.Quartile1);
            newBox.Add(newBox.Quartile3);
            return newBox;
        }
        #endregion
    }
}
