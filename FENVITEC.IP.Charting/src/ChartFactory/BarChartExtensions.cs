/*
 * Adds one bar series to a chart after checking that the labels and values are both present and
 * equal in length, and that the series has a title. Each y value becomes one bar, labelled by the
 * string at the same index.
 */
using System;
using System.Drawing;
using Steema.TeeChart;
using Steema.TeeChart.Styles;

namespace FENVITEC.IP.Charting.ChartFactory
{
    public static class BarChartExtensions
    {
        #region Methods

        public static Bar AddSeriesToBarChart(this TChart chart, StringList xValueLabels, double[] yValues,
            string seriesTitle, Color seriesColor)
        {
            if (xValueLabels == null || yValues == null)
            {
                throw new ArgumentException("X and Y arrays must be provided");
            }
            if (xValueLabels.Count != yValues.Length)
            {
                throw new ArgumentException("X and Y arrays must be the same length");
            }
            // Only the title is tested for emptiness. An empty label list with an empty value
            // array passes the first two checks and yields a series with no bars.
            if (string.IsNullOrEmpty(seriesTitle))
            {
                throw new ArgumentException("Series Title must not be null");
            }

            // configure series
            Bar series = new Bar();
            series.Title = seriesTitle;
            series.Marks.Visible = false;
            series.TickLines.Width = 0;
            series.Color = seriesColor;
            series.Labels = xValueLabels;
            series.Add(yValues);
            chart.Series.Add(series);


            return series;
        }
        #endregion
    }
}
