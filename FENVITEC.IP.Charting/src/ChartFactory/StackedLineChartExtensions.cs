/*
 * Builds stacked line charts in which each new series normally gets its own custom vertical axis,
 * and the chart's vertical space is split equally among those axes. The curve entry points read
 * one depth's values from a curve and generate evenly spaced X values from the curve's attributes.
 * They then pass into the colour-taking overload, which creates the axis, adds a FastLine and
 * re-lays every custom axis. The existing-line overload instead reuses another line's axis and
 * colour without re-laying.
 */
#region

using Steema.TeeChart;
using Steema.TeeChart.Styles;
using System;
using System.Collections.Generic;
using System.Drawing;
using FENVITEC.IP.API;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.ZoneColors;

#endregion

namespace FENVITEC.IP.Charting.ChartFactory
{
	public static class StackedLineChartExtensions
	{
		public static BaseLine AddSeriesToStackedLineChart(
				this TChart chart,
				double[] xValues,
				double[] yValues,
				string yAxisTitle,
				string seriesTitle)
		{
			// Counts series rather than distinct axes, so series that share an axis each advance
			// the colour index; with two such series already present, the new line gets zone
			// colour 3.
			int seriesCountWithCustomAxis = GetSeriesCountWithCustomAxis(chart);
			Color seriesColor = ServiceContainer.Instance.GetService<IZoneColors>().GetDotNetColor(seriesCountWithCustomAxis + 1);
			return AddSeriesToStackedLineChart(chart, xValues, yValues, yAxisTitle, seriesTitle, seriesColor);
		}

		public static BaseLine AddSeriesToStackedLineChart(
			this TChart chart,
			double[] xValues,
			double[] yValues,
			BaseLine existingLine,
			string seriesTitle)
		{
			if (existingLine == null)
			{
				throw new ArgumentException("Existing line must not be null");
			}
			// No new axis is created and the stacked layout is not recomputed, because the new
			// line joins the existing line's axis and takes its colour.
			return AddFastLineAndAttachToAxis(chart, xValues, yValues, existingLine.Color, existingLine.CustomVertAxis, seriesTitle);
		}

		public static IEnumerable<BaseLine> AddSeriesForCurveGroupToStackedLineChart(
			this TChart chart,
			ICurveSet curveSet,
			string curveGroup,
			double depth)
		{
			if (curveSet == null)
			{
				throw new ArgumentException("Curve Set must not be null");
			}
			if (String.IsNullOrEmpty(curveGroup))
			{
				throw new ArgumentException("Curve Group must not be null or empty");
			}
			return AddSeriesForCurvesToStackedLineChart(chart, curveSet.GetGroupedCurves(curveGroup), depth);
		}

		public static IEnumerable<BaseLine> AddSeriesForCurvesToStackedLineChart(
				this TChart chart,
				IEnumerable<ICurve> curves,
				double depth)
		{
			var addedLines = new List<BaseLine>();
			if (curves != null)
			{
				foreach (ICurve curve in curves)
				{
					addedLines.Add(AddSeriesForCurveToStackedLineChart(chart, curve, depth));
				}
			}
			return addedLines;
		}

		public static BaseLine AddSeriesForCurveToStackedLineChart(
				this TChart chart,
				ICurve curve,
				double depth)
		{
			if (curve == null)
			{
				throw new ArgumentException("Curve must not be null");
			}
			// The curve's values at the given depth become the Y values; a null DisplayName would
			// fail the axis title check in the colour overload.
			int depthIndex = curve.CurveSet.DepthCurve.GetIndex(depth);
			double[] yValues = curve.GetXValues(depthIndex, 1, curve.CurveSet);
			double start;
			double step;
			GetXValueStartAndStepValues(curve, out start, out step);
			double[] xValues = GenerateXValuesForCurve(yValues.Length, start, step);
			return chart.AddSeriesToStackedLineChart(xValues, yValues, curve.DisplayName, curve.DisplayName);
		}

		/// <summary>
		/// Produces numberOfValues evenly spaced values; for example, start 2, step 0.5 and 4
		/// values give 2, 2.5, 3 and 3.5, and zero values give an empty array.
		/// </summary>
		internal static double[] GenerateXValuesForCurve(int numberOfValues, double start, double step)
		{
			double[] xValues = new double[numberOfValues];
			for (int i = 0; i < xValues.Length; i++)
			{
				xValues[i] = start + i * step;
			}
			return xValues;
		}

		/// <summary>
		/// Both default to 1.0; an attribute whose value does not parse leaves the current value,
		/// and if an attribute name repeats, the last parsable value wins.
		/// </summary>
		internal static void GetXValueStartAndStepValues(ICurve curve, out double start, out double step)
		{
			start = 1.0;
			step = 1.0;
			foreach (var attr in curve.Attributes)
			{
				double attrValue;
				if (attr.Name == "wfStart")
				{
					if (Double.TryParse(attr.Value, out attrValue))
					{
						start = attrValue;
					}
				}
				if (attr.Name == "wfPtsSpacing")
				{
					if (Double.TryParse(attr.Value, out attrValue))
					{
						step = attrValue;
					}
				}
			}
		}

		public static BaseLine AddSeriesToStackedLineChart(
			this TChart chart,
			double[] xValues,
			double[] yValues,
			string yAxisTitle,
			string seriesTitle,
			Color color)
		{
			// Only null is rejected here; an empty title is accepted.
			if (yAxisTitle == null)
			{
				throw new ArgumentException("Y Axis Title must not be null");
			}

			// The axis is added to the custom collection before the line attaches to it, and
			// FixupStackedLineYCustomAxes runs last so that the new axis is included in the
			// layout.
			Axis lineAxis = new Axis(false, false, chart.Chart);
			ChartFactoryService.SetAxisDefaults(lineAxis);
			chart.Axes.Custom.Add(lineAxis);

			FastLine line = AddFastLineAndAttachToAxis(chart, xValues, yValues, color, lineAxis, seriesTitle);
			lineAxis.Title.Text = yAxisTitle;
			lineAxis.Title.Font.Size = 8;
			lineAxis.Title.Font.Name = "Tahoma";
			lineAxis.Title.Font.Color = Color.Black;
			lineAxis.Labels.Style = AxisLabelStyle.None;

			FixupStackedLineYCustomAxes(chart);
			return line;
		}

		private static FastLine AddFastLineAndAttachToAxis(
			this TChart chart,
			double[] xValues,
			double[] yValues,
			Color color,
			Axis lineAxis,
			string seriesTitle)
		{
			if (xValues == null || yValues == null)
			{
				throw new ArgumentException("X and Y arrays must be provided");
			}
			if (xValues.Length != yValues.Length)
			{
				throw new ArgumentException("X and Y arrays must be the same length");
			}
			// Empty titles are rejected as well as null ones.
			if (String.IsNullOrEmpty(seriesTitle))
			{
				throw new ArgumentException("Series Title must not be null");
			}
			FastLine line = new FastLine();
			line.Title = seriesTitle;
			line.Color = color;
			line.DrawAllPoints = false;
			line.AddValuesToLineAndDoNotPaintNulls(xValues, yValues);
			line.LinePen.Width = 1;
			chart.Series.Add(line);
			// With a null axis, the line keeps the chart's default vertical axis.
			if (lineAxis != null)
			{
				line.CustomVertAxis = lineAxis;
			}
			return line;
		}

		private static void FixupStackedLineYCustomAxes(TChart chart)
		{
			// The first pass counts distinct custom axes across all series, because an axis shared
			// by several series must take only one slot.
			var seenAxes = new HashSet<Axis>();
			foreach (Series series in chart.Series)
			{
				if (series.CustomVertAxis != null)
				{
					seenAxes.Add(series.CustomVertAxis);
				}
			}
			int customAxesCount = seenAxes.Count;
			seenAxes.Clear();

			// Give a little extra room for axis titles
			float maxWidth = 20;
			int activeAxisCount = 0;
			foreach (Series series in chart.Series)
			{
				// We can't get the custom vertical axes from the chart's axes collection, so
				// we save the custom axes on the series themselves
				Axis axis = series.CustomVertAxis;
				if (axis != null && seenAxes.Add(axis))
				{
					// Each distinct axis gets an equal percent band, in series order; with three
					// axes the bands are 0 to 33.3, 33.3 to 66.7 and 66.7 to 100. No axis reaches
					// this point when the count is zero, so there is no division by zero.
					double widthPercent = 100.0 / Convert.ToDouble(customAxesCount);

					// Required for StartPosition/EndPosition to work
					axis.PositionUnits = PositionUnits.Percent;
					axis.StartPosition = widthPercent * activeAxisCount;
					axis.EndPosition = widthPercent * (activeAxisCount + 1);

					float textWidth = chart.Graphics3D.TextWidth(axis.Title.Font, axis.Title.Text);
					if (textWidth > maxWidth)
					{
						maxWidth = textWidth;
					}
					activeAxisCount++;
				}
			}
			// The left margin fits the widest axis title plus 10 pixels, and it is never below 30
			// because maxWidth starts at 20.
			chart.Panel.MarginUnits = PanelMarginUnits.Pixels;
			chart.Panel.MarginTop = 0;
			chart.Panel.MarginLeft = maxWidth + 10;
			chart.Panel.MarginRight = 20;
		}

		private static int GetSeriesCountWithCustomAxis(TChart chart)
		{
			int customAxesCount = 0;
			foreach (Series series in chart.Series)
			{
				if (series.CustomVertAxis != null)
				{
					customAxesCount++;
				}
			}
			return customAxesCount;
		}
	}
}
