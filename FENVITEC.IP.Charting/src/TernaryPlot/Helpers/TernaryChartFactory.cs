using System.Drawing;
using System.Drawing.Imaging;
using FENVITEC.IP.Charting.TernaryPlot.Settings;
using PRIRORA.Common.Charting.General;
using PRIRORA.Common.Charting.Ternary;

namespace FENVITEC.IP.Charting.TernaryPlot.Helpers
{
    /// <summary>
    /// Little factory class that is responsible for generating the different charts that we can release in IP
    /// </summary>
    public static class TernaryChartFactory
    {
        private const string DefaultFontFamily = "Tahoma";
        /// <summary>
        /// Used on a side when nothing is drawn there, so the triangle still keeps a small gap from
        /// the edge.
        /// </summary>
        private const int MarginMinimum = 5; // minimum margin size, 5 currently chosen as a reasonable default value

        // default margin sizes
        private const int MarginLeftDefault = 25;
        private const int MarginTopDefault = 30;
        /// <summary>
        /// Doubled top margin leaves room for the title above the axis labels: 60 with title, 30
        /// without.
        /// </summary>
        private const int MarginTopWithTitle = 2 * MarginTopDefault;
        private const int MarginBottomWithLabelsAndValues = 2 * MarginTopDefault;
        /// <summary>
        /// Bottom margin is 60 with axis labels, 30 with only values or tick marks, and 5 with none
        /// of them.
        /// </summary>
        private const int MarginBottomWithValues = MarginTopDefault;

        /// <summary>
        /// Creates a ternary chart.
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <param name="format">The format.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <param name="outputType">Type of the output.</param>
        /// <param name="pointInfo">The point info.</param>
        /// <returns></returns>
        public static TernaryChart CreateTernaryChart(
            TernaryPlotSettings settings, 
            ImageFormat format,
            int width,
            int height,
            TernaryPlotOutputType outputType,
            out TernaryPointInfo pointInfo)
        {
            // create the ternary chart
            var ternaryChart = new TernaryChart(
                width,
                height,
                PlotMarginLeft(settings.General),
                PlotMarginBottom(settings.General),
                PlotMarginTop(settings.General, ShowChartTitle(settings, outputType)));

            // configure the chart
            ConfigureTernaryChart(ternaryChart, settings, format, outputType, out pointInfo);
            // The caller owns the returned chart; pointInfo comes from the same configuration
            // pass.
            return ternaryChart;
        }

        /// <summary>
        /// Updates the ternary chart.
        /// </summary>
        /// <param name="ternaryChart">The ternary chart.</param>
        /// <param name="settings">The settings.</param>
        /// <param name="format">The format.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <param name="outputType">Type of the output.</param>
        /// <param name="pointInfo">The point info.</param>
        public static void UpdateTernaryChart(
            TernaryChart ternaryChart, TernaryPlotSettings settings, 
            ImageFormat format, 
            int width, int height, 
            TernaryPlotOutputType outputType, 
            out TernaryPointInfo pointInfo)
        {
            // update the dimensions of the chart
            ternaryChart.UpdateTernaryChart(
                width, height,
                PlotMarginLeft(settings.General),
                PlotMarginBottom(settings.General),
                PlotMarginTop(settings.General, ShowChartTitle(settings, outputType)));

            // reconfigure the chart
            ConfigureTernaryChart(ternaryChart, settings, format, outputType, out pointInfo);
        }

        /// <summary>
        /// Configures the ternary chart.
        /// </summary>
        /// <param name="ternaryChart">The ternary chart.</param>
        /// <param name="settings">The settings.</param>
        /// <param name="format">The format.</param>
        /// <param name="outputType">Type of the output.</param>
        /// <param name="pointInfo">The point info.</param>
        private static void ConfigureTernaryChart(
            TernaryChart ternaryChart, TernaryPlotSettings settings,
            ImageFormat format,
            TernaryPlotOutputType outputType,
            out TernaryPointInfo pointInfo)
        {
            // Title is shown only for image output with the hard copy header enabled; screen and
            // print never show it.
            var showHardCopyTitle = ShowChartTitle(settings, outputType);
            var ignoreTransparency = IgnoreTransparency(outputType, settings.Output);

            // now configure the chart to suit what we want it to look like
            ternaryChart.FontFamily = new FontFamily(DefaultFontFamily);
            // Title text is cleared when hidden so a title from an earlier configuration is not
            // kept.
            ternaryChart.ChartTitle = showHardCopyTitle ? TernaryPlotHelper.PlotTitle(settings) : "";
            ternaryChart.ShowChartTitle = showHardCopyTitle;
            ternaryChart.ShowBorder = false;
            // When transparency is ignored, any visible overlay is drawn on a white background
            // instead; None stays None.
            ternaryChart.OverlayDisplayMode =
                (ignoreTransparency && 
                 settings.General.OverlayDisplayMode != OverlayDisplayModeEnum.None)
                    ? OverlayDisplayModeEnum.OnWhiteBackground
                    : settings.General.OverlayDisplayMode;
            // Ignoring transparency swaps overlay and grid alpha for the opaque value, for print
            // or image output only.
            ternaryChart.OverlayAlphaTransparency =
                ignoreTransparency
                    ? settings.General.AlphaOpaque
                    : settings.General.OverlayAlphaTransparency;
            ternaryChart.AdjustEmfDpi = false;
            ternaryChart.ImageFormat = format;
            ternaryChart.BackgroundColor = TernaryPlotHelper.GetBackGroundColor(outputType, settings.Output);
            ternaryChart.NumberOfAxisIntervals = settings.General.NumberOfAxisIntervals;
            ternaryChart.GridLinesPerInterval = settings.General.NumberOfGridLinesPerInterval;
            ternaryChart.ShowAxisLabels = settings.General.ShowAxisLabels;
            ternaryChart.ShowAxisValues = settings.General.ShowAxisValues;
            ternaryChart.ShowAxisTickmarks = settings.General.ShowAxisTickmarks;
            ternaryChart.GradientFillEnabled = false;
            ternaryChart.ShowAxisColours = settings.General.ShowAxisColours;
            ternaryChart.GridLineAlphaTransparency =
                ignoreTransparency
                    ? settings.General.AlphaOpaque
                    : settings.General.GridLineAlphaTransparency;
            ternaryChart.AxisA.LineColour = settings.General.AxisAColour;
            ternaryChart.AxisB.LineColour = settings.General.AxisBColour;
            ternaryChart.AxisC.LineColour = settings.General.AxisCColour;

            // remove everything (should be nothing, but to be safe
            // otherwise we end up with junk from the last run - old points, markers
            ternaryChart.ClearDataPoints();
            // Clearing happens before polygons and points are added, so a chart reused by
            // UpdateTernaryChart starts empty.
            ternaryChart.ClearChartArea();
            ternaryChart.ClearPolygons();

            // add polygons
            foreach (ChartPolygon polygon in settings.Overlay)
            {
                // Polygons are added before points are plotted, in the order the overlay settings
                // list them.
                ternaryChart.AddPolygon(polygon);
            }

            // plot the points
            TernaryPlotHelper.Plot(ternaryChart, settings, ignoreTransparency, out pointInfo);
        }

        /// <summary>
        /// Plots the margin left.
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <returns></returns>
        private static int PlotMarginLeft(TernaryPlotGeneralSettings settings)
        {
            // margin left only is relative to what we display, and whether to display it or not
            return (!settings.ShowAxisLabels && !settings.ShowAxisValues && !settings.ShowAxisTickmarks)
                       ? MarginMinimum
                       : MarginLeftDefault;
        }

        /// <summary>
        /// Plots the margin top.
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <param name="showChartTitle">if set to <c>true</c> [show chart title].</param>
        /// <returns></returns>
        private static int PlotMarginTop(TernaryPlotGeneralSettings settings, bool showChartTitle)
        {
            // A title always forces the larger top margin, whatever the axis options are.
            if (showChartTitle)
            {
                return MarginTopWithTitle;
            }

            // return a top margin that has enough space at the top
            // for axis labels (A,B,C on each of the three axis') if these are actually desired
            // as there is no chart title
            return (!settings.ShowAxisLabels && !settings.ShowAxisValues && !settings.ShowAxisTickmarks)
                       ? MarginMinimum
                       : MarginTopDefault;
        }

        /// <summary>
        /// Plots the margin bottom.
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <returns></returns>
        private static int PlotMarginBottom(TernaryPlotGeneralSettings settings)
        {
            // if we have axis labels, we need lots more, then we need to do nothing if there is nothing 
            // displayed on the charts
            return settings.ShowAxisLabels
                       ? MarginBottomWithLabelsAndValues
                       : ((!settings.ShowAxisValues && !settings.ShowAxisTickmarks)
                              ? MarginMinimum
                              : MarginBottomWithValues);
        }

        /// <summary>
        /// Ignores the transparency.
        /// </summary>
        /// <param name="outputType">Type of the output.</param>
        /// <param name="settings">The settings.</param>
        /// <returns></returns>
        private static bool IgnoreTransparency(TernaryPlotOutputType outputType, TernaryPlotOutputSettings settings)
        {
            // Screen output and any other type never ignore transparency.
            switch (outputType)
            {
                case TernaryPlotOutputType.Print:
                    return settings.IgnoreTransparencyForPrint;
                case TernaryPlotOutputType.Image:
                    return settings.IgnoreTransparencyForImage;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Shows the chart title.
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <param name="outputType">Type of the output.</param>
        /// <returns></returns>
        private static bool ShowChartTitle(TernaryPlotSettings settings, TernaryPlotOutputType outputType)
        {
            return outputType == TernaryPlotOutputType.Image && settings.Output.HardCopy.DrawHeader;
        }
    }
}
