using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using FENVITEC.IP.SyntheticSeismic.Data;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

namespace FENVITEC.IP.SyntheticSeismic.UI {

	public partial class WaveletChartControl : UserControl {

		private const double bottomAxisLimitOffset = 1, leftAxisLimitOffset = 0.5,
							xAxisLimit = 100;
		private const int axesLabelsOffset = 5, leftAxisTitleOffset = 15, bottomAxisTitleOffset = 20,
						  chartPenWidth = 3, smallIncrementLimit = 10, mediumIncrementLimit = 30;

		private Line waveletSeries;


		public WaveletChartControl() 
		{
			InitializeComponent();

			// Chart setup runs only at run time, not in the designer.
			if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
			{
				InitializeControl();
			}
		}


        /// <summary>
		/// Gets or sets the wavelet type for plotting.
		/// </summary>
		/// <value>The type of the wavelet.</value>
		public Data.UIParameters.WaveletTypeName WaveletType { get; set; }


		/// <summary>
		/// Updates the wavelet plot.
		/// </summary>
		/// <param name="timeValues">The time values (X).</param>
		/// <param name="amplitudeValues">The amplitude values (Y).</param>
		/// <exception cref="System.ArgumentNullException">Wavelet cannot be plot.</exception>
		/// <exception cref="System.ArgumentException"></exception>
		public void UpdateWaveletPlot(List<double> timeValues, List<double> amplitudeValues)
		{
			if (timeValues == null) {
				throw new ArgumentNullException("Cannot plot wavelet without Time values.");
			}

			if (amplitudeValues == null) {
				throw new ArgumentNullException("Cannot plot wavelet without Amplitude values.");
			}

			// Empty lists are rejected before Min() and Max(), which throw on empty sequences.
			if (timeValues.Count < 1) {
				throw new ArgumentException("Cannot plot wavelet without Time values.");
			}

			if (amplitudeValues.Count < 1) {
				throw new ArgumentException("Cannot plot wavelet without Amplitude values.");
			}

			// Magnitudes are passed so each axis is symmetric about zero and spans the larger
			// extent, e.g. times -40..25 give a limit of 40, an axis of -41..41 and ticks every
			// 10.
			CalculateAxesLimits(Math.Abs(timeValues.Min()), Math.Abs(timeValues.Max()),
								Math.Abs(amplitudeValues.Min()), Math.Abs(amplitudeValues.Max()));

			// A new series and handler are made on each call; the old series is cleared below.
			waveletSeries = new Line();
			waveletSeries.BeforeDrawValues += new PaintChartEventHandler(waveletSeries_BeforeDrawValues);
			waveletSeries.Add(timeValues.ToArray(), amplitudeValues.ToArray());
			waveletSeries.LinePen.Width = chartPenWidth;
			waveletSeries.Smoothed = true;

			waveletChart.Series.Clear();
			waveletChart.Series.Add(waveletSeries);
		}


		#region Private methods

		/// <summary>
		/// Initializes the control.
		/// </summary>
		private void InitializeControl()
		{
			InitializeChart();
			InitializeAxes();
		}


		/// <summary>
		/// Sets the properties of the TeeChart Control for Wavelet Chart.
		/// </summary>
		private void InitializeChart()
		{
			waveletChart.Aspect.View3D = false;
			waveletChart.Legend.Visible = false;
			waveletChart.Header.Visible = false;

			waveletChart.Panel.Gradient.StartColor = Color.White;
			waveletChart.Panel.Gradient.MiddleColor = Color.White;
			waveletChart.Panel.Gradient.EndColor = Color.White;
			waveletChart.Panel.Bevel.Inner = BevelStyles.None;

			waveletChart.Walls.Back.Color = Color.White;
			waveletChart.Walls.Back.Gradient.Visible = false;
			waveletChart.Walls.Right.Visible = false;
			waveletChart.Walls.Bottom.Visible = false;
			waveletChart.Walls.Left.Visible = false;

			// The built-in axes stay hidden; the BeforeDrawValues handler draws them at the centre
			// instead.
			waveletChart.Axes.Left.Visible = false;
			waveletChart.Axes.Bottom.Visible = false;
			waveletChart.Zoom.Allow = false;
			waveletChart.Panning.Allow = ScrollModes.None;
		}


		/// <summary>
		/// Sets the properties of the X and Y axes for Wavelet chart.
		/// </summary>
		private void InitializeAxes()
		{
			// Manual scaling, so the limits set in SetAxesLimits take effect.
			waveletChart.Axes.Bottom.Automatic = false;
			waveletChart.Axes.Left.Automatic = false;

			waveletChart.Axes.Bottom.Grid.Visible = false;
			waveletChart.Axes.Left.Grid.Visible = false;

			waveletChart.Axes.Bottom.AxisPen.Width = 1;
			waveletChart.Axes.Left.AxisPen.Width = 1;

			// These ticks only apply until the first plot, which replaces them.
			waveletChart.Axes.Bottom.Increment = 2;
			waveletChart.Axes.Left.Increment = 1;

			waveletChart.Axes.Bottom.Title.Text = "time (ms)";
			waveletChart.Axes.Left.Title.Text = "amplitude";
			waveletChart.Axes.Bottom.Title.Font.Bold = true;
			waveletChart.Axes.Left.Title.Font.Bold = true;
		}


		/// <summary>
		/// Handles the BeforeDrawValues event of the waveletSeries control.
		/// </summary>
		private void waveletSeries_BeforeDrawValues(object sender, Graphics3D g) 
		{
			// Draws the amplitude axis down the horizontal centre, with labels 5 px left of it and
			// the title 15 px from the left edge, so the axes cross at zero instead of sitting on
			// the chart edges.
			waveletChart.Axes.Left.Draw(g.ChartXCenter-axesLabelsOffset, leftAxisTitleOffset,
                                        g.ChartXCenter, false);

			// Draws the time axis across the vertical centre, with labels 5 px below it and the
			// title 20 px above the bottom edge (ChartYCenter*2 is the full height).
			waveletChart.Axes.Bottom.Draw(g.ChartYCenter+axesLabelsOffset, g.ChartYCenter*2-bottomAxisTitleOffset,
                                          g.ChartYCenter, false);
        }


		/// <summary>
		/// Calculates the axes limits, based on wavelet parameters values.
		/// </summary>
		/// <param name="xMin">The x min.</param>
		/// <param name="xMax">The x max.</param>
		/// <param name="yMin">The y min.</param>
		/// <param name="yMax">The y max.</param>
		private void CalculateAxesLimits(double xMin, double xMax, double yMin, double yMax)
		{
			double xAxisLimitValue, yAxisLimitValue;

			// Symmetric wavelets always use a fixed limit of 100 (axis -101..101), whatever the
			// data.
			xAxisLimitValue = WaveletType == Data.UIParameters.WaveletTypeName.Symmetric ? xAxisLimit : 
																					  (xMax > xMin ? xMax : xMin);

			yAxisLimitValue = yMax > yMin ? yMax : yMin;

			SetAxesLimits(xAxisLimitValue, yAxisLimitValue, bottomAxisLimitOffset, leftAxisLimitOffset);
		}

		/// <summary>
		/// Sets the axes limits for Wavelet Chart.
		/// </summary>
		/// <param name="xLimit">The x axis limit.</param>
		/// <param name="yLimit">The y axis limit.</param>
		/// <param name="xOffset">The x axis offset.</param>
		/// <param name="yOffset">The y axis offset.</param>
		private void SetAxesLimits(double xLimit, double yLimit, double xOffset, double yOffset)
		{
			waveletChart.Axes.Bottom.Minimum = -1 * (xLimit + xOffset);
            waveletChart.Axes.Bottom.Maximum = (xLimit + xOffset);

			waveletChart.Axes.Left.Minimum = -1 * (yLimit + yOffset);
			waveletChart.Axes.Left.Maximum = yLimit + yOffset;

			// The offset is excluded here: limits of 9, 29 and 30 give ticks of 1, 5 and 10.
			if (xLimit < smallIncrementLimit) {
				waveletChart.Axes.Bottom.Increment = 1d;
			}
			else if (xLimit < mediumIncrementLimit) {
				waveletChart.Axes.Bottom.Increment = 5d;
			}
			else {
                waveletChart.Axes.Bottom.Increment = 10d;
			}

			// The offset is included here, e.g. a peak of 0.4 gives 0.9 and ticks of 0.2, but a
			// peak of 0.5 gives 1.0 and ticks of 1.
			if ((yLimit + yOffset) < 1) {
				waveletChart.Axes.Left.Increment = 0.2;
			}
			else {
                waveletChart.Axes.Left.Increment = 1d;
			}
		}

	    #endregion

	}
}
