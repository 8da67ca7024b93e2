namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using FENVITEC.IP.ImageAnalysis.Data.Palette;
	using FENVITEC.IP.ImageAnalysis.Tools;
	using FENVITEC.IP.Units;
	using FENVITEC.IP.API;
	using FENVITEC.IP.Measurements;
	using FENVITEC.IP.Charting.Helpers;

	/// <summary>
	/// Use this class as the base class for any drawing on the borehole viewer.  This class makes
	/// use of the Strategy design pattern.  The idea is that the context (BoreViewer) should not have
	/// all the drawing and mouse event code behind it.  This is because the BoreViewer has already got
	/// many lines of code (hard to read, hard to maintain).
	/// </summary>
	public abstract class CrossSectionPickBase
	{
		/// <summary>
		/// Common default line colour - for drawing pick indicator (circle or vector).
		/// </summary>
		protected static readonly Color defaultLineColor = Color.Gray;
		/// <summary>
		/// Common default line dash style
		/// </summary>
		protected const DashStyle defaultDashStyle = DashStyle.Dash;

		/// <summary>
		/// Minimum endpoint size in pixels, this is the circle at the end of a pick indicator displayed outside of the borehole viewers circle.
		/// </summary>
		private const double minimumEndPointSize = 5;
		/// <summary>
		/// The default line thickness = 2
		/// </summary>
		protected const int defaultLineWidth = 2;
		/// <summary>
		/// The default line transparency = 255
		/// </summary>
		protected const byte defaultLineAlpha = 255;
		/// <summary>
		/// Tolerance in degrees used when testing whether the mouse hovers over an angle.
		/// </summary>
		private const double mouseOverAngleTolerance = 2;

		/// <summary>
		/// The borehole viewer - the context!
		/// </summary>
		protected BoreViewer boreViewer;

		/// <summary>
		/// Within borehole views - we can use the current well.
		/// </summary>
		private IWell well;
		/// <summary>
		/// The well depth unit - will be calculated within the borehole viewer.
		/// </summary>
		private Unit theWellDepthUnit;
		/// <summary>
		/// Cached from the viewer settings on first successful lookup.
		/// </summary>
		private Tool tool;

		/// <summary>
		/// Constructor.
		/// </summary>
		public CrossSectionPickBase( BoreViewer boreViewer )
		{
			// The viewer is the context every draw and mouse handler reads position, radius and
			// depth from.
			this.boreViewer = boreViewer;
		}

		#region Methods
		/// <summary>
		/// Basic drawing function - any class derived from CrossSectionPickBase should draw on the supplied canvas.
		/// </summary>
		/// <param name="canvas">Drawing canvas</param>
		public abstract void Draw(Graphics canvas);

		/// <summary>
		/// Determine whether or not the mouse is hovering over a drawing object.
		/// </summary>
		/// <returns></returns>
		public abstract bool IsMouseOverHandles();
		
		/// <summary>
		/// Returns the cursor that should be displayed for the current cursor position.
		/// This way the mouse cursor can change appropriately (when it goes past the boundary).
		/// </summary>
		/// <returns>Cursor type for a particular pick handling class</returns>
		public abstract Cursor GetCurrentCursorForPosition();

		/// <summary>
		/// Mouse down event - within the borehole viewer.
		/// </summary>
		public abstract void MouseDown();
		/// <summary>
		/// Mouse up event - within the borehole viewer.
		/// </summary>
		public abstract void MouseUp();
		/// <summary>
		/// Mouse move event - within the borehole viewer.
		/// </summary>
		public abstract void MouseMove();

		/// <summary>
		/// Find nearest depth - i.e. the "depth info" the center of the borehole viewer.
		/// </summary>
		/// <returns>The depth information for the mouse cursor position.</returns>
		protected abstract DepthInformation FindNearestDepth();

        /// <summary>
		/// Draws a standard pick indicator - used by all drawing classes that derive from CrossSectionpickBase.
		/// </summary>
		/// <param name="canvas">Drawing canvas</param>
		/// <param name="width">Width of vector in degrees</param>
		/// <param name="midPointAngle">Angle of mid-point of vector in degrees.</param>
		/// <param name="midEndStyle">Style of mid-point of vector - arrow head or circle.</param>
		protected virtual void DrawVector(Graphics canvas, double width, double midPointAngle, VectorMidEndStyle midEndStyle)
		{
			// The mid line is always solid; only the two edges take the dashed style, each half
			// the width from the mid angle, so 40 degrees wide at 90 puts the edges at 70 and 110.
			DrawVectorMidpointLine(canvas, midPointAngle, DashStyle.Solid, midEndStyle, defaultLineColor, defaultLineWidth, defaultLineAlpha);
			DrawVectorBoundaryLine(canvas, midPointAngle - (width / 2), defaultDashStyle, defaultLineColor, defaultLineWidth, defaultLineAlpha);
			DrawVectorBoundaryLine(canvas, midPointAngle + (width / 2), defaultDashStyle, defaultLineColor, defaultLineWidth, defaultLineAlpha);
		}

		/// <summary>
		/// Draws the mid-point line of a vector (arrow indicator).
		/// </summary>
		/// <param name="canvas">Drawing canvas</param>
		/// <param name="angle">Angle in degrees</param>
		/// <param name="midLineStyle">Line style</param>
		/// <param name="midEndStyle">End point style - arrow head or circle.</param>
		/// <param name="lineColor">Line colour in drawing would not be visible (e.g. black on black) - then use Color.Yellow, etc.</param>
		/// <param name="penWidth">Thickness of the line</param>
		/// <param name="lineAlpha">Transparency of the line (255 = opaque)</param>
		protected void DrawVectorMidpointLine(Graphics canvas, double angle, DashStyle midLineStyle, VectorMidEndStyle midEndStyle, Color lineColor, int penWidth, byte lineAlpha)
		{
			// The viewer may swap the colour so it shows against the image; boundary lines use the
			// same rule.
			Color c = boreViewer.GetSafeDrawingColor(Color.FromArgb(lineAlpha, lineColor));
			using (var linePen = new Pen(c))
			{
				using (var fillBrush = new SolidBrush(c))
				{
					linePen.Width = penWidth;
					linePen.DashStyle = midLineStyle;

					// The end marker is a twentieth of the viewer radius, so it scales with the
					// zoom; a radius of 200 pixels gives a 10 pixel marker.
					double endPointSize = boreViewer.RadiusPixels / 20f;
					double endPointWidthTolerance = 2;

					if (penWidth > defaultLineWidth)
					{
						// Wider pens enlarge the marker by 2 - defaultLineWidth/penWidth, which
						// tends towards double and never reaches it; a pen of 4 gives 1.5, so a 10
						// pixel marker becomes 15.
						double ratio = 1 + (1 - defaultLineWidth / Convert.ToDouble(penWidth));
						// The grown size is rounded to whole pixels only on this path; the default
						// path keeps the fraction.
						endPointSize = Convert.ToInt32(endPointSize * ratio);
						endPointWidthTolerance *= ratio;
					}

					// Small viewers would give a marker too small to see, so size and arrow
					// half-angle are scaled up together to keep the same shape; a radius of 60
					// gives 3 pixels, ratio 5/3, size 5.
					if (endPointSize < minimumEndPointSize)
					{
						// This divides by endPointSize, so a zero radius gives an infinite ratio.
						double ratio = minimumEndPointSize / endPointSize;
						endPointSize *= ratio;
						endPointWidthTolerance *= ratio;
					}

					if (midEndStyle == VectorMidEndStyle.Pointer)
					{
						// The shaft stops where the arrow head starts so the dashed line does not
						// run through the filled head.
						var lineEndPos = boreViewer.CalculatePoint(Angle.NormaliseAngleInDegrees(angle), boreViewer.RadiusPixels - endPointSize);

						//midline
						canvas.DrawLine(linePen, boreViewer.Centre, lineEndPos);

						// The arrow head is a triangle with its tip on the rim and its base
						// endPointSize inside, spread by endPointWidthTolerance degrees either
						// side of the angle.
						var points = new List<PointF>()
						{
							boreViewer.CalculatePoint(Angle.NormaliseAngleInDegrees(angle), boreViewer.RadiusPixels),
							boreViewer.CalculatePoint(Angle.NormaliseAngleInDegrees(angle - endPointWidthTolerance), boreViewer.RadiusPixels - endPointSize),
							boreViewer.CalculatePoint(Angle.NormaliseAngleInDegrees(angle + endPointWidthTolerance), boreViewer.RadiusPixels - endPointSize)
						};


						canvas.FillPolygon(fillBrush, points.ToArray());
					}
					else if (midEndStyle == VectorMidEndStyle.Circle)
					{
						//  |
						// ( ) - this is the "pointer"
						//  |
						var lineEndPos = boreViewer.CalculatePoint(Angle.NormaliseAngleInDegrees(angle), boreViewer.RadiusPixels - endPointSize / 2);

						
						//midline
						canvas.DrawLine(linePen, boreViewer.Centre, lineEndPos); 

						// and the round pointer
						var circleCenter = boreViewer.CalculatePoint(angle, boreViewer.RadiusPixels - (endPointSize / 2));
						// The circle's centre sits half its size inside the rim, so the circle
						// just touches the rim.
						var circleRect = new RectangleF(circleCenter.X - Convert.ToSingle(endPointSize / 2), circleCenter.Y - Convert.ToSingle(endPointSize / 2), Convert.ToSingle(endPointSize), Convert.ToSingle(endPointSize));
						canvas.FillEllipse(fillBrush, circleRect);
					}
				}
			}
		}

		/// <summary>
		/// Draws the boundary lines of a vector.
		/// </summary>
		/// <param name="canvas">Drawint canvas</param>
		/// <param name="angle">Angle in degrees</param>
		/// <param name="lineStyle">Line style</param>
		/// <param name="lineColor">Line colour in drawing would not be visible (e.g. black on black) - then use Color.Yellow, etc.</param>
		/// <param name="penWidth">Thickness of the line</param>
		/// <param name="lineAlpha">Transparency of the line (255 = opaque)</param>
		protected void DrawVectorBoundaryLine(Graphics canvas, double angle, DashStyle lineStyle, Color lineColor, int penWidth, byte lineAlpha)
		{
			Color c = boreViewer.GetSafeDrawingColor(Color.FromArgb(lineAlpha, lineColor));
			using (var linePen = new Pen(c))
			{
				linePen.Width = penWidth;
				linePen.DashStyle = lineStyle;
				var start = boreViewer.Centre;
				var end = boreViewer.CalculatePoint(Angle.NormaliseAngleInDegrees(angle), boreViewer.RadiusPixels);
				canvas.DrawLine(linePen, start, end);
			}
		}

		/// <summary>
		/// Detects mouse hover for a vector-type pick.
		/// </summary>
		/// <param name="angle">Angle in degrees</param>
		/// <returns>true iff the mouse cursor hovers over the vector.</returns>
		protected bool IsMouseOverAngle(double angle)
		{
			// Hover counts only within 2 degrees of the angle and only while the cursor is inside
			// the plot circle.
			return boreViewer.CursorPositionInsidePlot && Angle.CalculateDistanceBetweenAnglesInDegrees(boreViewer.CursorPositionAngle, angle) < mouseOverAngleTolerance;
		}

		/// <summary>
		/// Checks whether the current tool has been set, this also calls well check.
		/// </summary>
		/// <returns>whether or not the tool is currently enabled.</returns>
		private bool checkTool()
		{
			// The tool is looked up once and cached; a null result is fetched again on the next
			// call.
			if (tool == null)
				tool = boreViewer.BoreViewerSettings.Tool;

			return tool != null;
		}

		/// <summary>
		/// Checks whether well information is available.
		/// </summary>
		/// <returns></returns>
		private bool checkWell()
		{
			// Same caching as the tool: a missing well is fetched again until one is found.
			if (well == null)
				well = boreViewer.BoreViewerSettings.Well;
			return well != null;
		}

		/// <summary>
		/// Gets the well depth unit and memo-izes this.
		/// </summary>
		/// <returns>depth unit for this well.</returns>
		protected Unit wellDepthUnit()
		{
			// The unit is computed once per instance after a well exists; with no well this
			// returns null.
			if ( checkWell() )
			{
				// only compute if the method was not called before.
				if (theWellDepthUnit == null)
					theWellDepthUnit = DataHelper.GetDepthUnitForWell(well);
				return theWellDepthUnit;
			}

			return null;
		}

		/// <summary>
		/// Vector-type pick style - either an arrow or a circular end point.
		/// </summary>
		protected enum VectorMidEndStyle
		{
			/// <summary>
			/// Traditional pointer - arrow head.
			/// </summary>
			Pointer,
			/// <summary>
			/// Circular pointer.
			/// </summary>
			Circle
		};
		#endregion
	}


	
}
