/*
 * Chart-building helpers that set axis ranges, add validated line series and place annotations on
 * a TeeChart chart. Line series creation goes through AddValuesToLineAndDoNotPaintNulls, which
 * LineChartExtensions also uses, so the -999 null marker rule applies to every series built in
 * either class. CalculateInteractiveLineYAxisBounds and GetAxisMinMax supply the vertical extent
 * that the interactive line classes pin their endpoints to. They read the axes at call time, so
 * the result depends on the current axis ranges and series.
 */
using System;
using System.Drawing;
using Steema.TeeChart;
using Steema.TeeChart.Styles;

namespace FENVITEC.IP.Charting.ChartFactory
{
    public static class CommonChartExtensions
    {
        /// <summary>
        /// Top and bottom axes get the same bounds so series bound to either horizontal axis line
        /// up; a null bound leaves that end automatic.
        /// </summary>
        public static void SetXAxisRange(this TChart chart, double? min, double? max)
        {
            SetAxisRange(chart.Axes.Top, min, max);
            SetAxisRange(chart.Axes.Bottom, min, max);
        }

        /// <summary>
        /// Left, right and every custom axis present at call time get the same bounds; custom axes
        /// added afterwards are not touched.
        /// </summary>
        public static void SetYAxisRange(this TChart chart, double? min, double? max)
        {
            SetAxisRange(chart.Axes.Left, min, max);
            SetAxisRange(chart.Axes.Right, min, max);
            foreach (Axis customAxis in chart.Axes.Custom)
            {
                SetAxisRange(customAxis, min, max);
            }
        }

        public static FastLine AddLineSeriesToChart(this TChart chart, double[] xValues, double[] yValues, int lineWidth, Color lineColor)
        {
            // Null arrays, fewer than two points or unequal lengths are rejected with
            // ArgumentException before any series is created, so the chart is unchanged on
            // failure.
            if (xValues == null || yValues == null)
                throw new ArgumentException("X and Y arrays must be provided");

            if (xValues.Length < 2 || yValues.Length < 2)
                throw new ArgumentException("X and Y arrays must have at least two values");

            if (xValues.Length != yValues.Length)
                throw new ArgumentException("X and Y arrays must be the same length");

            // An empty colour falls back to black and a width below 1 is raised to 1, so a width
            // of 0 or -3 draws a 1-pixel line.
            var series = new FastLine
            {
                Color = lineColor == Color.Empty ? Color.Black :lineColor,
                LinePen = { Width = lineWidth < 1 ? 1 : lineWidth},
                DrawAllPoints = true
            };

            AddValuesToLineAndDoNotPaintNulls(series, xValues, yValues);

            chart.Series.Add(series);

            return series;
        }

        public static FastLine AddLineSeriesToChart(this TChart chart, double[] xValues, double[] yValues, int lineWidth, Color[] colors)
        {
            if (xValues == null || yValues == null)
                throw new ArgumentException("X and Y arrays must be provided");

            if (xValues.Length < 2 || yValues.Length < 2)
                throw new ArgumentException("X and Y arrays must have at least two values");

            if (xValues.Length != yValues.Length)
                throw new ArgumentException("X and Y arrays must be the same length");

            // A colour is needed for every point because ColorEach makes the series take each
            // point's colour from Colors by index.
            if (colors.Length != yValues.Length)
                throw new ArgumentException("ColorList and Y arrays must be the same length");

            var series = new FastLine
            {
                LinePen = { Width = lineWidth < 1 ? 1 : lineWidth},
                DrawAllPoints = true,
                ColorEach = true
            };

            AddValuesToLineAndDoNotPaintNulls(series, xValues, yValues);
            // The supplied array is wrapped in a new ColorList that is assigned after the values
            // are added.
            series.Colors = new ColorList(colors);
            chart.Series.Add(series);

            return series;
        }

        internal static void AddValuesToLineAndDoNotPaintNulls(this BaseLine line, double[] xValues, double[] yValues)
        {
            // Values are added first so that indices 0 to n-1 exist for SetNull below.
            line.Add(xValues,yValues);
            
            for (int i = 0; i < xValues.Length; i++)
            {
                // A point whose X or Y equals -999 is marked null; with four points and only
                // yValues[2] equal to -999, only index 2 is nulled.
                if (xValues[i] == -999 || yValues[i] == -999)
                    line.SetNull(i);
            }
            
            // DoNotPaint leaves a gap at each null point instead of joining its neighbours.
            line.TreatNulls = TreatNullsStyle.DoNotPaint;
        }

        /// <summary>
        /// Positions the annotation against the bottom and left axes; the overload below takes the
        /// axes explicitly.
        /// </summary>
        public static PositionableAnnotation AddAnnotationToChart(this TChart chart, string text, Color bgColor, Color fontColor, double xAxisValue, double yAxisValue, AnnotationHorizontalAlignment hAlignment, AnnotationVerticalAlignment vAlignment)
        {
            return new PositionableAnnotation(chart, text, bgColor, fontColor, xAxisValue, yAxisValue, hAlignment, vAlignment, chart.Axes.Bottom, chart.Axes.Left);
        }

        public static PositionableAnnotation AddAnnotationToChart(this TChart chart, string text, Color bgColor, Color fontColor, double xAxisValue, double yAxisValue, AnnotationHorizontalAlignment hAlignment, AnnotationVerticalAlignment vAlignment, Axis horizontalAxis, Axis verticalAxis)
        {
            return new PositionableAnnotation(chart, text, bgColor, fontColor, xAxisValue, yAxisValue, hAlignment, vAlignment, horizontalAxis, verticalAxis);
        }

        private static void SetAxisRange(Axis axis, double? min, double? max)
        {
            // Automatic is only true when both bounds are null; otherwise each end is automatic on
            // its own, so (5, null) fixes the minimum at 5 and lets the maximum follow the data.
            axis.Automatic = !min.HasValue && !max.HasValue;
            axis.AutomaticMinimum = !min.HasValue;
            axis.AutomaticMaximum = !max.HasValue;
            if (min.HasValue)
            {
                axis.Minimum = min.Value;
            }
            if (max.HasValue)
            {
                axis.Maximum = max.Value;
            }
        }

        /// <summary>
        /// Finds the vertical span for interactive lines from the centres of the custom vertical
        /// axes that series use, falling back to the left axis range inset by 1% when there are
        /// fewer than two distinct centres.
        /// </summary>
        internal static void CalculateInteractiveLineYAxisBounds(this Chart chart, out double yMinimum, out double yMaximum)
        {
            // Starting at the opposite extremes lets the first centre found set both values.
            yMinimum = double.MaxValue;
            yMaximum = double.MinValue;
            foreach (Series series in chart.Series)
            if (series.CustomVertAxis != null)
            {
                var axis = series.CustomVertAxis;
                // Centre of the axis between its start and end positions; start 0 and end 50 give
                // 25.
                var position = axis.StartPosition + (axis.EndPosition - axis.StartPosition)/2d;
                if (axis.PositionUnits == PositionUnits.Percent)
                {
                    double axisMin;
                    double axisMax;
                    GetAxisMinMax(chart.Axes.Left, out axisMin, out axisMax);
                    // Percent positions are mapped onto the left axis value range: 25 percent of a
                    // 0..200 axis gives 0 + 25/100*200 = 50. Other units are used as they are.
                    position = axisMin + position/100*Math.Abs(axisMax - axisMin);
                }
                if (position > yMaximum)
                {
                    yMaximum = position;
                }
                if (position < yMinimum)
                {
                    yMinimum = position;
                }
            }
            // No custom axis, or all centres equal, gives no usable span, so the left axis range
            // is used instead.
            if (yMinimum == double.MaxValue || yMaximum == double.MinValue || yMinimum == yMaximum)
            {
                GetAxisMinMax(chart.Axes.Left, out yMinimum, out yMaximum);
                yMinimum = yMinimum + Math.Abs(yMaximum - yMinimum)*0.01;
                // yMinimum has already been moved inward, so this inset uses the narrowed span: a
                // 0..100 axis gives 1 and 99.01.
                yMaximum = yMaximum - Math.Abs(yMaximum - yMinimum)*0.01;
            }
        }

        /// <summary>
        /// An automatic axis has its range computed by CalcMinMax from the data; otherwise the
        /// fixed Minimum and Maximum are returned. Any axis can be passed, not only a vertical one.
        /// </summary>
        internal static void GetAxisMinMax(Axis axis, out double yMinimum, out double yMaximum)
        {
            yMinimum = 0;
            yMaximum = 0;
            if (axis.Automatic)
            {
                axis.CalcMinMax(ref yMinimum, ref yMaximum);
                return;
            }
            yMinimum = axis.Minimum;
            yMaximum = axis.Maximum;
        }
    }
}
