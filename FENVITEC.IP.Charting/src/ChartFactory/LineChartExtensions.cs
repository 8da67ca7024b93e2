/*
 * Helpers that add titled line and shaded area series, place a title annotation only when it falls
 * inside the line's data range, and create ColorLine tools whose end-of-drag events keep
 * annotations and highlighted SeriesRegionTool bands in step with them. Linking works through
 * EndDragLine handlers, so linked items update when a drag ends, not while it is in progress.
 * Series values go through CommonChartExtensions, so -999 values leave gaps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace FENVITEC.IP.Charting.ChartFactory
{
    public static class LineChartExtensions
    {
        public static Line AddSeriesToLineChart(this TChart chart, double[] xValues, double[] yValues, Color lineColor, double annotationXPosition, double annotationYPosition, Color annotationBackgroundColor, System.Drawing.Drawing2D.DashStyle lineStyle, string seriesTitle)
        {
            AssertLineSeriesInputs(xValues, yValues, seriesTitle);

            var line = new Line {Title = seriesTitle};
            line.Color = lineColor;
            line.LinePen.Style = lineStyle;
            CommonChartExtensions.AddValuesToLineAndDoNotPaintNulls(line, xValues, yValues);
            // The data's bounding box, taken after the values are loaded, decides whether the
            // annotation is added.
            double lineMaxX = line.MaxXValue();
            double lineMinX = line.MinXValue();
            double lineMaxY = line.MaxYValue();
            double lineMinY = line.MinYValue();
            // The annotation uses the line colour for its text and is created before the series is
            // added to the chart.
            AddAnnotationIfVisibleOnAxes(chart, lineColor, annotationXPosition, annotationYPosition, annotationBackgroundColor, seriesTitle, lineMaxX, lineMinX, lineMaxY, lineMinY);
            chart.Series.Add(line);

            return line;
        }

        private static void AddAnnotationIfVisibleOnAxes(this TChart chart, Color lineColor, double annotationXPosition, double annotationYPosition, Color annotationBackgroundColor, string seriesTitle, double lineMaxX, double lineMinX, double lineMaxY, double lineMinY)
        {
            // All four bounds are inclusive: with X from 0 to 10 and Y from 2 to 8, a position of
            // (10, 2) gets an annotation and (11, 2) does not.
            if (annotationXPosition <= lineMaxX && annotationXPosition >= lineMinX && annotationYPosition <= lineMaxY && annotationYPosition >= lineMinY)
            {
                chart.AddAnnotationToChart(seriesTitle, annotationBackgroundColor, lineColor, annotationXPosition, annotationYPosition, AnnotationHorizontalAlignment.Right, AnnotationVerticalAlignment.Above);
            }
        }

        private static void AssertLineSeriesInputs(double[] xValues, double[] yValues, string seriesTitle)
        {
            // Unlike the CommonChartExtensions checks there is no two-point minimum here, so empty
            // arrays of equal length pass.
            if (xValues == null || yValues == null)
                throw new ArgumentException("X and Y value arrays must be provided");
            if (xValues.Length != yValues.Length)
                throw new ArgumentException("X and Y value arrays must be the same length.");
            if (seriesTitle == null)
                throw new ArgumentException("Series title must be provided");
        }

        public static Area AddShadedSeriesToLineChart(this TChart chart, double[] xValues, double[] yValues, Color lineColor, Color shadingColor, string seriesTitle)
        {
            AssertLineSeriesInputs(xValues, yValues, seriesTitle);

            var lineShaded = new Area(chart.Chart) {Title = seriesTitle};

            // Hiding AreaLines leaves only the fill in shadingColor and the outline in lineColor.
            lineShaded.AreaLines.Visible = false;
            lineShaded.Color = shadingColor;
            lineShaded.LinePen.Color = lineColor;
            CommonChartExtensions.AddValuesToLineAndDoNotPaintNulls(lineShaded, xValues, yValues);

            chart.Series.Add(lineShaded);

            return lineShaded;
        }
        
        public static Line AddSeriesToLineChart(this TChart chart, double[] xValues, double[] yValues, Color lineColor, string seriesTitle)
        {
            // Positions of double.MaxValue lie outside any line whose values stay below it, so
            // this overload adds no annotation unless the data reaches double.MaxValue; the line
            // is drawn solid.
            return chart.AddSeriesToLineChart(xValues, yValues, lineColor, double.MaxValue, double.MaxValue, Color.Empty, System.Drawing.Drawing2D.DashStyle.Solid, seriesTitle);
        }

        public static IEnumerable<ColorLine> AddInteractiveParallelLines(this TChart chart, double xValue1, double xValue2)
        {
            var resultLines = new List<ColorLine>();
            // Each ColorLine is a vertical marker at the given value on the bottom axis; the lines
            // are returned so callers can link annotations or highlights to them.
            var line1 = new ColorLine(chart.Chart);
            line1.Value = xValue1;
            line1.Axis = chart.Axes.Bottom; 
            resultLines.Add(line1);
            var line2 = new ColorLine(chart.Chart);
            line2.Value = xValue2;
            line2.Axis = chart.Axes.Bottom;
            resultLines.Add(line2);
            return resultLines;
        }

        public static void LinkAnnotationXPositionToColorLine(this TChart chart, PositionableAnnotation annotation, ColorLine line)
        {
            // The annotation follows the line only when a drag ends, taking the line's final Value
            // as its X.
            line.EndDragLine += sender=>annotation.XAxisValue = line.Value;
        }

        public static SeriesRegionTool AddHighlightedRegionToSeries(this TChart chart, Series series, Color fillColor, Color penColor, double value1, double value2)
        {
            var result = new SeriesRegionTool(chart.Chart);
            result.Series = series;
            // AutoBound is turned off so the explicit bounds are used, and DrawBehindSeries false
            // paints the region over the series.
            result.AutoBound = false;
            result.LowerBound = value1;
            result.UpperBound = value2;
            result.Brush.Color = fillColor;
            result.Pen.Visible = true;
            result.Pen.Color = penColor;
            result.DrawBehindSeries = false;
            return result;
        }

        public static SeriesRegionTool AddHighlightedRegionToSeries(this TChart chart, Series series, Color fillColor, Color penColor, ColorLine line1, ColorLine line2)
        {
            // Min and Max let the lines come in either order: values 30 and 10 give a region from
            // 10 to 30.
            var lowerBound = Math.Min(line1.Value, line2.Value);
            var upperBound = Math.Max(line1.Value, line2.Value);
            var result = chart.AddHighlightedRegionToSeries(series, fillColor, penColor, lowerBound, upperBound);
            chart.LinkSeriesRegionToolAxisValuesToColorLines(result, line1, line2);
            return result;
        }

        public static void LinkSeriesRegionToolAxisValuesToColorLines(this TChart chart, SeriesRegionTool highlight, ColorLine line1, ColorLine line2)
        {
            // Both bounds are recomputed from both lines at each drag end, so dragging one line
            // past the other only swaps which one gives the lower bound; the sender argument is
            // not used.
            Action<ColorLine> moveSeriesRegionTool = sender =>
            {
                var lowerBound = Math.Min(line1.Value, line2.Value);
                var upperBound = Math.Max(line1.Value, line2.Value);
                highlight.LowerBound = lowerBound;
                highlight.UpperBound = upperBound;
            };

            line1.EndDragLine += sender => moveSeriesRegionTool(line1);
            line2.EndDragLine += sender => moveSeriesRegionTool(line2);
        }
    }
}
