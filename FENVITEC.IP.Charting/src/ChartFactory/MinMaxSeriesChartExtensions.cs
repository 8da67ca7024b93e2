/*
 * Adds one MinMaxSeries to a chart after validating its inputs. The series is styled so that the
 * error pen and the series colour both use lineColor, with top-and-bottom error marks at an error
 * width of 100 percent.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Steema.TeeChart;
using Steema.TeeChart.Styles;

namespace FENVITEC.IP.Charting.ChartFactory
{
    public static class MinMaxSeriesChartExtensions
    {
        public static MinMaxSeries AddMinMaxSeriesToChart(this TChart chart, string seriesTitle, MinMaxValues[] values,
            int barWidthPercent, int lineWidth, Color lineColor)
        {
            // Validate

            if (values == null)
            {
                throw new ArgumentException("Values array must be provided");
            }

            if (values.Length == 0)
            {
                throw new ArgumentException("Values array must contain values.");
            }

            // Bar width must be a percentage in 1 .. 100, line width must be positive and the
            // colour must be set. seriesTitle is not checked and may be null or empty.
            if (barWidthPercent <= 0 || barWidthPercent > 100)
            {
                throw new ArgumentException("Bar width (%) must be greater than zero and less than or equal to 100.");
            }

            if (lineWidth <= 0)
            {
                throw new ArgumentException("Line width must be greater than zero");
            }

            if (lineColor == Color.Empty)
            {
                throw new ArgumentException("Line color must be provided");
            }
            var series = new MinMaxSeries() { Title = seriesTitle };
            // Values are added before the styling is applied, and the series joins the chart only
            // at the end, once it is fully configured.
            series.Add(values);
            series.BarWidthPercent = barWidthPercent;
            series.ErrorWidthUnits = ErrorWidthUnits.Percent;
            series.ErrorWidth = 100;
            series.ErrorStyle = ErrorStyles.TopBottom;
            series.ShowInLegend = true;
            series.ErrorPen.Visible = true;
            series.ErrorPen.Width = lineWidth;
            series.ErrorPen.Color = lineColor;
            series.Color = lineColor;
            series.ErrorPen.Style = DashStyle.Solid;

            chart.Series.Add(series);

            return series;
        }
    }
}
