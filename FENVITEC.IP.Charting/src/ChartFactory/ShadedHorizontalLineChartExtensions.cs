/*
 * Adds a TeeChart horizontal area series built from paired X and Y arrays, with separate fill and
 * outline colours.
 */
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using System;
using System.Drawing;

namespace FENVITEC.IP.Charting.ChartFactory
{
    public static class ShadedHorizontalLineChartExtensions
    {
        /// <summary>
        /// Rejects null or unequal-length arrays before anything touches the chart; the new series
        /// has its area lines hidden, is added to chart.Series and is returned so the caller can
        /// adjust it further.
        /// </summary>
        public static HorizArea AddSeriesToShadedHorizontalLineChart(
            this TChart chart,
            double[] xValues,
            double[] yValues,
            Color shadingColor,
            Color lineColor)
        {
            if (xValues == null || yValues == null)
            {
                throw new ArgumentException("X and Y arrays must be provided");
            }
            if (xValues.Length != yValues.Length)
            {
                throw new ArgumentException("X and Y arrays must be the same length");
            }

            HorizArea area = new HorizArea(chart.Chart);
            area.AreaLines.Visible = false;
            area.Color = shadingColor;
            area.LinePen.Color = lineColor;
            area.Add(xValues, yValues);
            chart.Series.Add(area);
            return area;
        }
    }
}
