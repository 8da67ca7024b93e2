/*
 * Draws a ternary chart as a triangle whose three edges are chart axes, and sizes it from the
 * drawing area and margins. A value triplet is placed by dividing each value by the sum of all
 * three, scaling by BaseLength and shifting by the margins. A mouse position is turned back into a
 * triplet by asking each axis for its own value at that pixel. Drawing pairs each value axis with
 * the edge two places further on in Axes and puts that axis's scale, optional direction arrow and
 * title on that edge. Changing a title font or the apex-title option measures the titles again
 * with the chart's Graphics and recomputes BaseLength and the margins.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using PRIRORA.Common.Charting.General;

namespace PRIRORA.Common.Charting.Ternary
{
	public class TernaryChart : BaseChart
	{
		/// <summary>
		/// Reference font: a title's extra height over this font is added to the top or bottom
		/// margin when sizing.
		/// </summary>
		private readonly Font defaultFont = new Font("Tahoma", 9F);
		private bool positionAxesTitlesAtApex;
		private const int AngleOfChartLeftInDegrees = 120;
		private const int AngleOfChartRightInDegrees = 240;
		private const int AxisATitleAngleInDegrees = 0;
		private const int AxisBTitleAngleInDegrees = 60;
		private const int AxisCTitleAngleInDegrees = 300;
		private const int TickmarkAngle = 120;

		/// <summary>
		/// The three axes go to the base constructor in A, B, C order; B gets its offset direction
		/// later, in ConfigureAxes.
		/// </summary>
		public TernaryChart(int baseLength) :base(
			baseLength,
			new ChartAxis
				{
					Angle = AxisATitleAngleInDegrees,
					OffsetDirection = new FloatPoint(0, -1)
				},
			new ChartAxis(),
			new ChartAxis
				{
					OffsetDirection = new FloatPoint(1, 0)
				}){
			// Any title font change re-runs the size calculation, because title heights decide the
			// margins.
			AxisA.TitleFontChanged += Axis_FontTitleChanged;
			AxisB.TitleFontChanged += Axis_FontTitleChanged;
			AxisC.TitleFontChanged += Axis_FontTitleChanged;
		}

		/// <summary>
		/// BaseLength is the smaller of the width left after both side margins and the size derived
		/// from the height left after the top and bottom margins, so the triangle fits both ways.
		/// </summary>
		public TernaryChart(int maxWidth, int maxHeight, int leftMargin, int bottomMargin, int topMargin) : 
			this(Math.Min(CalculateWidth(maxWidth, leftMargin), CalculateHeight(maxHeight, topMargin, bottomMargin)))
		{
			SetChartMargins(leftMargin, bottomMargin, topMargin);
		}

		public void UpdateTernaryChart(int maxWidth, int maxHeight, int leftMargin, int bottomMargin, int topMargin)
		{
			BaseLength = Math.Min(CalculateWidth(maxWidth, leftMargin), CalculateHeight(maxHeight, topMargin, bottomMargin));
			SetChartMargins(leftMargin, bottomMargin, topMargin);
		}

		private static int CalculateWidth(int maxWidth, int leftMargin)
		{
			// The left margin is used for both sides, matching Width.
			return maxWidth - (leftMargin * 2);
		}

		private static int CalculateHeight(int maxHeight, int topMargin, int bottomMargin)
		{
			// The truncation rounds the result down to whole pixels.
			return (int)Math.Truncate(GeometryHelper.SolveEquilateralTriangleLeg(maxHeight - topMargin - bottomMargin));
		}

		private void Axis_FontTitleChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e){
			RecalculateChartSize();
		}

		/// <summary>
		/// The three axis titles are saved and written back afterwards, so any title change made
		/// while sizing does not remain.
		/// </summary>
		private void RecalculateChartSize()
		{
			var tempATitle = AxisA.AxisTitle;
			var tempBTitle = AxisB.AxisTitle;
			var tempCTitle = AxisC.AxisTitle;
			if (PositionAxesTitlesAtApex){
				RecalculateChartSizeForApexTitles();
			}
			else{
				RecalculateChartSizeForDefaultTitlePosition();
			}
			AxisA.AxisTitle = tempATitle;
			AxisB.AxisTitle = tempBTitle;
			AxisC.AxisTitle = tempCTitle;
		}

		/// <summary>
		/// Setting this re-sizes the chart straight away, and may create the chart image if none
		/// exists yet.
		/// </summary>
		public bool PositionAxesTitlesAtApex {
			get { return positionAxesTitlesAtApex; }
			set
			{
				positionAxesTitlesAtApex = value;
				RecalculateChartSize();
			}
		}

		protected override int Width{
			get { return BaseLength + (MarginLeft * 2); }
		}

		protected override int Height{
			get
			{
				// The height is a leg worked out from half the base and the base, rounded by
				// Convert.ToInt32, plus the top and bottom margins.
				var leg = GeometryHelper.SolveRightAngledTriangleLeg(BaseLength / 2f, BaseLength);
				return Convert.ToInt32(leg) + MarginTop + MarginBottom;
			}
		}

		protected override GraphicsPath ChartClipPath
		{
			get
			{
				var path = new GraphicsPath();
				path.AddLine(AxisA.StartPoint.X, AxisA.StartPoint.Y, AxisB.StartPoint.X, AxisB.StartPoint.Y);
				path.AddLine(AxisB.StartPoint.X, AxisB.StartPoint.Y, AxisC.StartPoint.X, AxisC.StartPoint.Y);
				path.AddLine(AxisC.StartPoint.X, AxisC.StartPoint.Y, AxisA.StartPoint.X, AxisB.StartPoint.Y);
				return path;
			}
		}

		public override ChartValueTriplet MouseLocationToTernPoint(int x, int y)
		{
			// Each axis works out its own value from the pixel, so the three values are not
			// normalised together here.
			return new ChartValueTriplet(
				AxisA.ValueAtMouseLocation(x, y),
				AxisB.ValueAtMouseLocation(x, y),
				AxisC.ValueAtMouseLocation(x, y)
				);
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
			// The Cartesian point is relative to the chart's top-left corner without margins, so
			// both margins are added here.
			var cartesian = TernValueToCartesian(valueA, valueB, valueC);
			cartesian.X += MarginLeft;
			cartesian.Y += MarginTop;
			return cartesian;
		}

		protected override void SetAxisFontAngles()
		{
			AxisA.AxisTitleAngle = AxisATitleAngleInDegrees;
			AxisB.AxisTitleAngle = AxisBTitleAngleInDegrees;
			AxisC.AxisTitleAngle = AxisCTitleAngleInDegrees;
		}

		protected override void ConfigureAxes()
		{
			// A starts at the bottom-left corner: MarginLeft across and one triangle altitude
			// below the top margin.
			AxisA.SetVector(
				MarginLeft, 
				MarginTop + (float) GeometryHelper.SolveEquilateralTriangleAltitude(BaseLength), 
				0, 0);
			AxisA.Length = BaseLength;
			AxisA.AxisTitle = DefaultAxisATitle;
			AxisA.Angle = SideAngleBottomInDegrees;
			AxisA.ShowTitle = ShowChartTitle;
			AxisA.ShowTickmarks = ShowAxisTickmarks;
			AxisA.ShowValues = ShowAxisValues;
			AxisA.NumberOfIntervals = NumberOfAxisIntervals;

			AxisB.OffsetDirection = new FloatPoint(-1,0);
			AxisB.Length = BaseLength;
			AxisB.SetVector(
				MarginLeft + BaseLength, 
				MarginTop + (float) GeometryHelper.SolveEquilateralTriangleAltitude(BaseLength), 
				0, 0);
			AxisB.Angle = AngleOfChartRightInDegrees;
			AxisB.AxisTitle = DefaultAxisBTitle;
			AxisB.ShowTitle = ShowChartTitle;
			AxisB.ShowTickmarks = ShowAxisTickmarks;
			AxisB.ShowValues = ShowAxisValues;
			AxisB.NumberOfIntervals = NumberOfAxisIntervals;

			// C runs from B's end point back to A's start point, which closes the triangle.
			AxisC.SetVector(
				AxisB.EndPoint.X, 
				AxisB.EndPoint.Y, 
				AxisA.StartPoint.X, 
				AxisA.StartPoint.Y);
			AxisC.Length = BaseLength;
			AxisC.Angle = AngleOfChartLeftInDegrees;
			AxisC.AxisTitle = DefaultAxisCTitle;
			AxisC.ShowTitle = ShowChartTitle;
			AxisC.ShowTickmarks = ShowAxisTickmarks;
			AxisC.ShowValues = ShowAxisValues;
			AxisC.NumberOfIntervals = NumberOfAxisIntervals;
		}

		protected override void SetClippingAxes()
		{
			AxisA.FirstClipAxis = AxisC;
			AxisA.SecondClipAxis = AxisB;
			AxisC.FirstClipAxis = AxisB;
			AxisB.SecondClipAxis = AxisC;
		}

		private FloatPoint TernValueToCartesian(double a, double b, double c)
		{
			double aValue = a;
			double bValue = b;
			double cValue = c;
			// If all three values are zero, the sum below would be zero, so a default FloatPoint
			// is returned instead.
			if (bValue == 0 && cValue == 0 && aValue == 0){ return new FloatPoint(); }
			// Values are divided by their sum, so they need not add up to 1. Example: a=1, b=0,
			// c=0 gives x=0.5; b=1 gives x=0; c=1 gives x=1; a=b=c=1 gives x=0.5 and a y fraction
			// of about 0.289.
			double x = 0.5*(2.0*cValue + aValue) / (bValue + cValue + aValue);
			double y = Math.Sqrt(3.0)/2.0*(aValue/(bValue + cValue + aValue));
			var xCoord = (x * BaseLength);
			// The y fraction is subtracted from the altitude because screen y grows downward, so a
			// larger A value moves the point up.
			y = GeometryHelper.SolveEquilateralTriangleAltitude(BaseLength) - y*BaseLength;
			return new FloatPoint((float)xCoord, (float)y);
		}

		protected override void DrawAxesLabelsAndScales()
		{
			for (var i = 0; i < Axes.Length; i++)
			{
				var valueAxis = Axes[i]; 
				// The edge paired with each value axis is two places on: i=0 uses Axes[2], i=1
				// uses Axes[0], i=2 uses Axes[1].
				var vectorAxis = Axes[(i + 2) % Axes.Length];
				using (var p = new Pen(Color.Black, 1f))
                {
                    g.DrawLine(p, vectorAxis.StartPoint.AsPoint, vectorAxis.EndPoint.AsPoint);
				}
				if (ShowAxisLabels  && !PositionAxesTitlesAtApex){
					using (var p = new Pen(ShowAxisColours ? valueAxis.TitleFontColour : Color.Black, 1f)){
						// add two reference points, along the edges of the other two axes
						var midPoint = GeometryHelper.SolveMidPoint(vectorAxis.StartPoint.AsPointF, vectorAxis.EndPoint.AsPointF);
						// The reference points sit at one quarter and three quarters of the edge,
						// so the arrow spans its middle half.
						var refPoint1 = GeometryHelper.SolveMidPoint(midPoint, vectorAxis.StartPoint.AsPointF);
						var refPoint2 = GeometryHelper.SolveMidPoint(midPoint, vectorAxis.EndPoint.AsPointF);
						// move the reference points out slightly from the edges of the axe
						var pts = GeometryHelper.ApplyLineOffset(refPoint1, refPoint2, -30);
						var cap = new AdjustableArrowCap(4, 6);
						// The arrowhead goes at the start of the line for an inverted scale and at
						// the end otherwise, so it points toward increasing values.
						if (valueAxis.InvertScale){
							p.CustomStartCap = cap;
						}
						else{
							p.CustomEndCap = cap;
						}
						g.DrawLine(p, pts[0], pts[1]);
					}					
				}

				vectorAxis.DrawScalesAndGridLines(g, ChartClipPath, valueAxis.LineColour, TickmarkAngle, valueAxis.ScaleFont);
				if (PositionAxesTitlesAtApex){
					// The arguments go in as (value axis, edge axis), so inside DrawTitlesAtApex
					// the parameter named vectorAxis supplies the title text and font, and
					// valueAxis supplies the position.
					DrawTitlesAtApex(valueAxis, vectorAxis, i);
				}else{
					vectorAxis.DrawTitleAtAngle(g, valueAxis.AxisTitle, valueAxis.TitleFontColour, valueAxis.TitleFont);
				}
			}
		}

		private void DrawTitlesAtApex(ChartAxis vectorAxis, ChartAxis valueAxis, int vectorIndex){
			var titleSize = g.MeasureString(vectorAxis.AxisTitle, vectorAxis.TitleFont);
			PointF point;
			// Index 0 places the title above the point, centred on it, raised by 40 plus the
			// title's extra height over the reference font.
			if (vectorIndex == 0){
				var diffHeight = g.MeasureString(vectorAxis.AxisTitle, defaultFont).Height;
				var margin = 40 + (titleSize.Height - diffHeight);
				point = new PointF(valueAxis.EndPoint.X - (titleSize.Width / 2), valueAxis.EndPoint.Y - margin);
			}else{
				// For the other two indexes the title goes 30 below the end point, shifted right
				// for index 1 and left for index 2 by the fixed 17.31.
				var diffWidth = vectorIndex == 1 ? 17.31 : -17.31;
				var x = valueAxis.EndPoint.X + diffWidth - (titleSize.Width / 2);
				var y = valueAxis.EndPoint.Y + 30;
				point = new PointF((float) x, (float) y);
			}
			using (var brush = new SolidBrush(ShowAxisColours ? vectorAxis.TitleFontColour : Color.Black)){
				g.DrawString(vectorAxis.AxisTitle, vectorAxis.TitleFont, brush, point);
			}
		}

		public void RecalculateChartSizeForApexTitles(){
			// The chart image is created first so that g exists for MeasureString.
			if (g == null){
				CreateChartImage();
			}
			var tempAx1TitleFontHeight = g.MeasureString(Axes[0].AxisTitle, Axes[0].TitleFont).Height;
			var tempAx2TitleFontHeight = g.MeasureString(Axes[1].AxisTitle, Axes[1].TitleFont).Height;
			var tempAx3TitleFontHeight = g.MeasureString(Axes[2].AxisTitle, Axes[2].TitleFont).Height;

			ChartAxis furthestBottomAxis;
            // The taller of the Axes[1] and Axes[2] titles sets the bottom margin; on a tie
            // Axes[2] is used.
            furthestBottomAxis = tempAx3TitleFontHeight >= tempAx2TitleFontHeight ? Axes[2] : Axes[1];
            var tempBottomMargin =
                Math.Round(
                    BottomMarginDefault +
                    (g.MeasureString(furthestBottomAxis.AxisTitle, furthestBottomAxis.TitleFont).Height -
                     g.MeasureString(furthestBottomAxis.AxisTitle, defaultFont).Height));
			var tempTopMargin = Math.Round(TopMarginDefault + (tempAx1TitleFontHeight - g.MeasureString(Axes[0].AxisTitle, defaultFont).Height)) + 30;
			var tempBaseLength = Math.Round(GeometryHelper.SolveEquilateralTriangleLeg((float)(ChartImageSize.Height - tempBottomMargin - tempTopMargin)));
			// Left and right margins split the leftover width evenly. Math.Round rounds halves to
			// even, so a width of 500 with a base of 401 gives 49.5, which becomes 50.
			var tempMarginLeftRight = Math.Round((ChartImageSize.Width - tempBaseLength) / 2);
			BaseLength = (int) tempBaseLength;
			SetChartMargins((int) tempMarginLeftRight, (int) tempBottomMargin, (int) tempTopMargin);
		}

		public void RecalculateChartSizeForDefaultTitlePosition()
		{
			if (g == null){
				CreateChartImage();
			}
			// In this layout only the Axes[1] title adds to the bottom margin, and the top margin
			// stays at TopMarginDefault.
			var furthestBottomAxis = Axes[1];
			var tempBottomMargin = Math.Round(BottomMarginDefault + (g.MeasureString(Axes[1].AxisTitle, Axes[1].TitleFont).Height -
				g.MeasureString(furthestBottomAxis.AxisTitle, defaultFont).Height));
			var tempBaseLength = Math.Round(GeometryHelper.SolveEquilateralTriangleLeg((float) (ChartImageSize.Height - tempBottomMargin - TopMarginDefault)));
			var tempMarginLeftRight = Math.Round((ChartImageSize.Width - tempBaseLength) / 2);
			BaseLength = (int) tempBaseLength;
			SetChartMargins((int) tempMarginLeftRight, (int) tempBottomMargin, TopMarginDefault);
		}
	}
}
