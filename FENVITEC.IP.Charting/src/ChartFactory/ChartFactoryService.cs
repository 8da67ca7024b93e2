/*
 * Creates pre-styled TeeChart charts for several chart kinds. Every public method starts from
 * CreateChart, which applies the shared fonts and colours, styles all four axes through
 * SetAxisDefaults, and turns off zoom, panning, the legend and 3D. CreateDefaultChart then adds a
 * visible header and a bottom-axis title, while CreateDefaultMiniPlot hides the header and every
 * axis. Each public method overrides only the settings its chart kind needs, so later assignments
 * win over the defaults. Series are added separately by the chart extension methods.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using FENVITEC.IP.UI.Services.Interfaces;

namespace FENVITEC.IP.Charting.ChartFactory
{
    public class ChartFactoryService : IChartFactoryService
    {
        #region Private Fields

        // Colours
        private static readonly Color WallColor = Color.White;
        private static readonly Color TitleColor = Color.Black;
        private static readonly Color AxisGridColor = Color.Black;
        private static readonly Color AxisTitleColor = Color.Black;
        private static readonly Color AxisLabelColor = Color.Black;
        private static readonly Color LegendColor = Color.Black;

        // Sizes
        private const float AxisFontSize = 8.0F;
        private const float AxisTitleFontSize = 9.0F;

        private const float TitleFontSize = 10.0F;
        private const float LegendFontSize = 8.0F;

        /// <summary>
        /// Every header, legend, axis-label and axis-title font uses this name. Each size constant
        /// is applied both as a truncated integer Size and as SizeFloat.
        /// </summary>
        private const string FontName = "Tahoma";

        private const int GridWidth = 1;
        /// <summary>
        /// Internal rather than private, so it is visible to the rest of the assembly; here it sets
        /// the bottom-axis label separation to zero.
        /// </summary>
        internal const int ZeroMargin = 0;
        #endregion

        #region Public Methods

        /// <summary>
        /// The legend lists one entry per series. The left axis is fixed to 0 .. 1 with automatic
        /// scaling off, so the range does not follow the data. No y-axis title is set.
        /// </summary>
        public TChart CreateStackedLineChart(string chartTitle, string xAxisLabel)
        {
            TChart chart = CreateDefaultChart(chartTitle, xAxisLabel);

            // Configure the legend
            chart.Legend.LegendStyle = LegendStyles.Series;

            // scale axis in percentage
            chart.Axes.Left.Automatic = false;
            chart.Axes.Left.Minimum = 0;
            chart.Axes.Left.Maximum = 1;

            return chart;
        }

        /// <summary>
        /// Adds a left-axis title. It switches margins to pixels and sets the top margin to zero,
        /// so the plot starts right under the header; the other margin values are not changed here.
        /// </summary>
        public TChart CreateColorGridChart(string chartTitle, string xAxisLabel, string yAxisLabel)
        {
            TChart chart = CreateDefaultChart(chartTitle, xAxisLabel);

            chart.Axes.Left.Title.Text = yAxisLabel;
            chart.Panel.MarginUnits = PanelMarginUnits.Pixels;
            chart.Panel.MarginTop = 0;

            return chart;
        }

        /// <summary>
        /// A mini plot has no header and no axes. Zeroing all four pixel margins lets the plot area
        /// fill the whole control or bitmap.
        /// </summary>
        public TChart CreateColorGridMiniPlot()
        {
            TChart chart = CreateDefaultMiniPlot();
            chart.Panel.MarginUnits = PanelMarginUnits.Pixels;
            chart.Panel.MarginTop = 0;
            chart.Panel.MarginLeft = 0;
            chart.Panel.MarginBottom = 0;
            chart.Panel.MarginRight = 0;
            return chart;
        }

        /// <summary>
        /// Turns off both grids. When showYAxisValues is false, the left title and labels are
        /// hidden and the left margin is set to zero pixels, so the plot begins at the left edge.
        /// </summary>
        public TChart CreateShadedHorizontalLineChart(string chartTitle, string xAxisLabel, string yAxisLabel, bool showYAxisValues)
        {
            TChart chart = CreateDefaultChart(chartTitle, xAxisLabel);

            // chart
            chart.Axes.Left.Title.Text = yAxisLabel;
            chart.Axes.Left.Grid.Visible = false;
            chart.Axes.Bottom.Title.Text = xAxisLabel;
            chart.Axes.Bottom.Grid.Visible = false;
            chart.Panel.MarginUnits = PanelMarginUnits.Pixels;
            chart.Panel.MarginTop = 0;

            chart.Axes.Left.Title.Visible = showYAxisValues;
            chart.Axes.Left.Labels.Visible = showYAxisValues;
            if (showYAxisValues == false)
            {
                chart.Panel.MarginLeft = 0;
            }

            return chart;
        }

        /// <summary>
        /// Legend style and bottom alignment are set even when displayLegend is false. Making the
        /// legend visible later therefore shows series entries at the bottom.
        /// </summary>
        public TChart CreateLineChart(string chartTitle, string xAxisLabel, string yAxisLabel, bool setYScaleLogarithmic, bool setXScaleLogarithmic, bool displayLegend, int minorLinesPerIncrement)
        {
            TChart chart = CreateDefaultChart(chartTitle, xAxisLabel);
            chart.Legend.Visible = displayLegend;

            chart.Legend.LegendStyle = LegendStyles.Series;
            chart.Legend.Alignment = LegendAlignments.Bottom;

            chart.Axes.Left.Title.Text = yAxisLabel;
            chart.Axes.Left.Logarithmic = setYScaleLogarithmic;
            
            chart.Axes.Bottom.Grid.Visible = false;
            chart.Axes.Bottom.Logarithmic = setXScaleLogarithmic;

            // Add a background
            chart.Walls.Back.Visible = true;
            // The back wall is switched on with a transparent fill; CreateChart leaves it hidden
            // and opaque.
            chart.Walls.Back.Transparent = true;

            // A positive count turns on the left minor grid with that many minor ticks per major
            // step; for example, 4 gives four minor lines between labels. Zero or less leaves the
            // minor grid settings untouched.
            if (minorLinesPerIncrement > 0)
            {
                chart.Axes.Left.MinorGrid.Visible = true;
                chart.Axes.Left.MinorTickCount = minorLinesPerIncrement;
            }

            return chart;
        }

        /// <summary>
        /// Convenience overload: linear axes, no legend and no minor grid.
        /// </summary>
        public TChart CreateLineChart(string chartTitle, string xAxisLabel, string yAxisLabel)
        {
            return CreateLineChart(chartTitle, xAxisLabel, yAxisLabel, false, false, false, 0);
        }

        /// <summary>
        /// Shows the legend at the bottom and removes grids, ticks and minor ticks from both axes.
        /// </summary>
        public TChart CreateBarChart(string chartTitle, string xAxisLabel, string yAxisLabel)
        {
            TChart chart = CreateDefaultChart(chartTitle, xAxisLabel);

            chart.Legend.Visible = true;
            chart.Legend.Alignment = LegendAlignments.Bottom;

            chart.Axes.Left.Title.Text = yAxisLabel;
            chart.Axes.Left.Grid.Visible = false;
            chart.Axes.Left.Ticks.Visible = false;
            chart.Axes.Left.MinorTicks.Visible = false;

            chart.Axes.Bottom.Grid.Visible = false;
            chart.Axes.Bottom.Ticks.Visible = false;
            chart.Axes.Bottom.MinorTicks.Visible = false;
            // Separation drops from the 100 set in SetAxisDefaults to zero. The Text style makes
            // the bottom axis show point labels, such as those AddSeriesToBarChart assigns,
            // instead of numbers.
            chart.Axes.Bottom.Labels.Separation = ZeroMargin;
            chart.Axes.Bottom.Labels.Style = AxisLabelStyle.Text;

            chart.Walls.Back.Visible = true;

            return chart;
        }

        public TChart CreateBoxAndWhiskerChart(string chartTitle, string xAxisLabel, string yAxisLabel)
        {
            TChart chart = CreateDefaultChart(chartTitle, xAxisLabel);

            chart.Legend.Visible = true;
            chart.Legend.Alignment = LegendAlignments.Bottom;
            chart.Axes.Left.Title.Text = yAxisLabel;

            // Draw grid lines behind the Box and Whisker series
            chart.Axes.DrawBehind = true;
            chart.Axes.Left.Grid.Visible = true;
            chart.Axes.Left.Grid.Color = Color.LightGray;
            chart.Axes.Left.Grid.Style = DashStyle.Custom;
            chart.Axes.Left.Grid.DashPattern = new float[] { 20, 10 };

            // Y axis tick marks 
            chart.Axes.Left.MinorTicks.Visible = true;

            // Fix the Y axis range to +/-30
            chart.Axes.Left.AutomaticMinimum = false;
            chart.Axes.Left.Minimum = -30;
            chart.Axes.Left.AutomaticMaximum = false;
            chart.Axes.Left.Maximum = 30;

            // X axis
            chart.Axes.Bottom.Grid.Visible = false;
            chart.Axes.Bottom.Ticks.Visible = false;
            // Normal outer ticks are replaced by black inner ticks of length 5.
            chart.Axes.Bottom.TicksInner.Visible = true;
            chart.Axes.Bottom.TicksInner.DrawingPen.Color = Color.Black;
            chart.Axes.Bottom.TicksInner.Length = 5;
            chart.Axes.Bottom.MinorTicks.Visible = false;
            chart.Axes.Bottom.Visible = true;
            chart.Axes.Bottom.AutomaticMinimum = false;
            chart.Axes.Bottom.AutomaticMaximum = false;

            // This 0 .. 8 range is only a starting value; AddSeriesToBoxChart resets the bottom
            // axis to -0.5 .. labels - 0.5 when boxes are added.
            chart.Axes.Bottom.Minimum = 0;
            chart.Axes.Bottom.Maximum = 8;

            chart.Axes.Bottom.Labels.Separation = ZeroMargin;
            chart.Axes.Bottom.Labels.Style = AxisLabelStyle.Text;

            // Add a background
            chart.Walls.Back.Visible = true;
            return chart;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Base for titled charts: CreateChart plus a visible header holding chartTitle and the
        /// bottom-axis title.
        /// </summary>
        private static TChart CreateDefaultChart(string chartTitle, string xAxisLabel)
        {
            TChart tChart = CreateChart();
            tChart.Header.Visible = true;
            tChart.Header.Text = chartTitle;
            tChart.Axes.Bottom.Title.Text = xAxisLabel;
            return tChart;
        }

        /// <summary>
        /// Base for mini plots: no header and all four axes hidden.
        /// </summary>
        private static TChart CreateDefaultMiniPlot()
        {
            TChart tChart = CreateChart();
            tChart.Header.Visible = false;
            tChart.Axes.Left.Visible = false;
            tChart.Axes.Right.Visible = false;
            tChart.Axes.Top.Visible = false;
            tChart.Axes.Bottom.Visible = false;
            return tChart;
        }

        /// <summary>
        /// Common starting point for every chart. Its settings are defaults that the public methods
        /// override; for example, the legend and back wall start hidden and are switched on by the
        /// line, bar and box charts.
        /// </summary>
        private static TChart CreateChart()
        {
            TChart chart = new TChart();

            // legend
            chart.Legend.Visible = false;

            chart.Panel.Bevel.Outer = BevelStyles.None;

            // Configure chart drawing
            chart.Aspect.SmoothingMode = SmoothingMode.HighQuality;
            chart.Aspect.ColorPaletteIndex = 20;
            chart.Aspect.View3D = false;
            chart.Aspect.ZOffset = 0;

            // Configure Header
            chart.Header.Font.Brush.Color = TitleColor;
            chart.Header.Font.Name = FontName;
            chart.Header.Font.Size = (int)TitleFontSize;
            chart.Header.Font.SizeFloat = TitleFontSize;

            // Configure panel - the background of the plot
            chart.Panel.Brush.Color = Color.White;
            chart.Panel.Brush.Gradient.Visible = false;

            chart.Walls.Back.Brush.Visible = false;
            chart.Walls.Back.Color = WallColor;
            chart.Walls.Back.Transparent = false;
            chart.Walls.Back.Visible = false;

            // Configure Axis
            SetAxisDefaults(chart.Axes.Left);
            SetAxisDefaults(chart.Axes.Right);
            SetAxisDefaults(chart.Axes.Top);
            SetAxisDefaults(chart.Axes.Bottom);

            // Configure legend properties
            chart.Legend.Font.Brush.Color = LegendColor;
            chart.Legend.Font.Name = FontName;
            chart.Legend.Font.Size = (int)LegendFontSize;
            chart.Legend.Font.SizeFloat = LegendFontSize;

            // Remove legend border 
            chart.Legend.Pen.Visible = false;
            chart.Legend.Shadow.Visible = false;

            chart.Legend.Transparent = true;

            // Zooming and panning are off, so users cannot change the axis ranges set by the
            // factory and extension methods.
            chart.Zoom.Allow = false;
            chart.Panning.Allow = ScrollModes.None;

            // DrawBehind starts false; CreateBoxAndWhiskerChart turns it on so its grid lies
            // behind the boxes.
            chart.Axes.DrawBehind = false;
            return chart;
        }

        /// <summary>
        /// Applies the shared pen, grid, font and tick styling to one axis; CreateChart calls it
        /// for all four axes.
        /// </summary>
        internal static void SetAxisDefaults(Axis axis)
        {
            axis.AxisPen.Visible = true;
            axis.AxisPen.Color = AxisGridColor;
            axis.AxisPen.Width = GridWidth;
            axis.Grid.Visible = true;
            axis.Grid.Width = GridWidth;
            // DrawEvery reuses GridWidth, so with its value of 1 a grid line is drawn at every
            // label.
            axis.Grid.DrawEvery = GridWidth;
            axis.Grid.Color = AxisGridColor;
            axis.Grid.Style = DashStyle.Solid;

            axis.Labels.Font.Brush.Color = AxisLabelColor;
            axis.Labels.Font.Name = FontName;
            axis.Labels.Font.Size = (int)AxisFontSize;
            axis.Labels.Font.SizeFloat = AxisFontSize;
            // Label separation of 100 is the default for every axis; the bar and box charts lower
            // it to ZeroMargin.
            axis.Labels.Separation = 100;
            axis.Title.Font.Brush.Color = AxisTitleColor;
            axis.Title.Font.Name = FontName;
            axis.Title.Font.Size = (int)AxisTitleFontSize;
            axis.Title.Font.SizeFloat = AxisTitleFontSize;

            axis.Ticks.Visible = true;
            axis.Ticks.Color = AxisGridColor;
            axis.Ticks.Color = AxisGridColor;
            axis.MinorTicks.Visible = false;
        }
        #endregion
    }
}
