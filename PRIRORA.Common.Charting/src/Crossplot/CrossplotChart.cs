using System.Drawing.Drawing2D;
using PRIRORA.Common.Charting.General;

namespace PRIRORA.Common.Charting.Crossplot
{
	/// <summary>
	/// Represents a crossplot chart.
	/// </summary>
	public class CrossplotChart : BaseChart
	{
		/// <summary>
		/// The angle in degrees at which lines/values/titles go outwards
		/// from the charts's left being anticlockwise as viewed by the user.
		/// </summary>
		private const int AngleOfChartLeftInDegrees = 270;

		/// <summary>
		/// The angle in degrees at which lines/values/titles go outwards
		/// from the charts's right.
		/// <para>You know, anticlockwise and that as viewed by the user.</para>
		/// </summary>
		private const int AngleOfChartRightInDegrees = 270;

		/// <summary>
		/// The angle at which the axis A's title will be located.
		/// </summary>
		private const int AxisATitleInDegrees = 0;

		/// <summary>
		/// The angle at which the axis B's title will be located.
		/// </summary>
		private const int AxisBTitleAngleInDegrees = 90;

		/// <summary>
		/// The angle at which the axis C's title will be located.
		/// </summary>
		private const int AxisCTitleAngleInDegrees = 270;

		/// <summary>
		/// The angle at which the tick mark's extend outwards from the chart.
		/// </summary>
		private const int TickmarkAngle = 90;

		/// <summary>
		/// Square cross plot chart. Axis A is the bottom edge, C is the left edge and B is the
		/// right edge. C's scale runs inverted.
		/// </summary>
		public CrossplotChart(int baseLength) :base(
			baseLength,
			new ChartAxis
				{
					Angle = AxisATitleInDegrees,
					OffsetDirection = new FloatPoint(0, 1)
				},
			new ChartAxis
				{
					OffsetDirection = new FloatPoint(-1, 0)
				},
			new ChartAxis
				{
					InvertScale = true,
					OffsetDirection = new FloatPoint(1, 0)
				}){}

		protected override int Width{
			get { return BaseLength + (MarginLeft * 2); }
		}

		protected override int Height{
			get { return BaseLength + MarginTop + MarginBottom; }
		}

		protected override GraphicsPath ChartClipPath
		{
			get
			{
				var path = new GraphicsPath();
				path.AddLine(AxisC.EndPoint.X, AxisC.EndPoint.Y, AxisB.EndPoint.X, AxisB.EndPoint.Y);
				path.AddLine(AxisB.EndPoint.X, AxisB.EndPoint.Y, AxisB.StartPoint.X, AxisB.StartPoint.Y);
				path.AddLine(AxisB.StartPoint.X, AxisB.StartPoint.Y, AxisC.StartPoint.X, AxisC.StartPoint.Y);
				path.AddLine(AxisC.StartPoint.X, AxisC.StartPoint.Y, AxisC.EndPoint.X, AxisC.EndPoint.Y);
				return path;
			}
		}

		/// <summary>
		/// This converts the mouse position to a value triplet where B is always -1, meaning it has
		/// no value. The Y value is measured up from the bottom edge at MarginTop + BaseLength.
		/// </summary>
		public override ChartValueTriplet MouseLocationToTernPoint(int x, int y)
		{
			return new ChartValueTriplet(x - MarginLeft, -1, BaseLength + MarginTop - y);
		}

		/// <summary>
		/// Converts a ternary coordinate to an x, y coordinate on the chart.
		/// </summary>
		/// <param name="valueA">The value of the ternary point in Axis A units.</param>
		/// <param name="valueB">The value of the ternary point in Axis B units.</param>
		/// <param name="valueC">The value of the ternary point in Axis C units.</param>
		/// <returns>A point representing an x and y value.</returns>
		public override FloatPoint TernValueToScreen(double valueA, double valueB, double valueC)
		{
			// The plotted point is where the lines through valueC on axis A and valueA on axis C
			// cross. valueB is ignored.
			var vectorNToTarget = AxisA.NewVectorAtValue(valueC);
			var vectorV1ToTarget = AxisC.NewVectorAtValue(valueA);
			return AxisA.IntersectsWithVector(vectorV1ToTarget, vectorNToTarget);
		}

		protected override void SetAxisFontAngles()
		{
			AxisA.AxisTitleAngle = AxisATitleInDegrees;
			AxisB.AxisTitleAngle = AxisBTitleAngleInDegrees;
			AxisC.AxisTitleAngle = AxisCTitleAngleInDegrees;
		}

		protected override void ConfigureAxes()
		{
			AxisA.SetVector(MarginLeft, MarginTop + BaseLength, 0, 0);
			AxisA.Length = BaseLength;
			AxisA.AxisTitle = DefaultAxisATitle;
			AxisA.Angle = SideAngleBottomInDegrees;
			AxisA.ShowTitle = ShowChartTitle;
			AxisA.ShowTickmarks = ShowAxisTickmarks;
			AxisA.ShowValues = ShowAxisValues;
			AxisA.NumberOfIntervals = NumberOfAxisIntervals;

			// Axis C runs from the bottom-left corner up to the top-left corner.
			AxisC.SetVector(AxisA.StartPoint.X, AxisA.StartPoint.Y, MarginLeft, MarginTop);
			AxisC.Length = BaseLength;
			AxisC.Angle = AngleOfChartLeftInDegrees;
			AxisC.AxisTitle = DefaultAxisCTitle;
			AxisC.ShowTitle = ShowChartTitle;
			AxisC.ShowTickmarks = ShowAxisTickmarks;
			AxisC.ShowValues = ShowAxisValues;
			AxisC.NumberOfIntervals = NumberOfAxisIntervals;

			AxisB.SetVector(MarginLeft + BaseLength, MarginTop + BaseLength, 0, 0);
			AxisB.Length = BaseLength;
			AxisB.Angle = AngleOfChartRightInDegrees;
			AxisB.AxisTitle = DefaultAxisBTitle;
			AxisB.ShowTitle = ShowChartTitle;
			AxisB.ShowTickmarks = ShowAxisTickmarks;
			AxisB.ShowValues = ShowAxisValues;
			AxisB.NumberOfIntervals = NumberOfAxisIntervals;
		}

		protected override void SetClippingAxes()
		{
			AxisA.FirstClipAxis = AxisC;
			// Axis A is set as its own second clip axis.
			AxisA.SecondClipAxis = AxisA;
			AxisC.FirstClipAxis = AxisA;
			AxisB.FirstClipAxis = AxisA;
		}

		protected override void DrawAxesLabelsAndScales()
		{
			for (var i = 0; i < Axes.Length; i++)
			{
				var valueAxis = Axes[i];
				// As in the ternary chart, each axis's values are drawn along the axis two places
				// ahead. Passing null means no clip path is used when drawing grid lines.
				var vectorAxis = Axes[(i + 2) % Axes.Length];
				vectorAxis.DrawScalesAndGridLines(g, null, valueAxis.LineColour, TickmarkAngle, valueAxis.ScaleFont);
				vectorAxis.DrawTitleAtAngle(g, valueAxis.AxisTitle, valueAxis.TitleFontColour, valueAxis.TitleFont);
			}
		}
	}
}
