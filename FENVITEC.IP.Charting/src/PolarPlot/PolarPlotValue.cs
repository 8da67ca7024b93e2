/*
 * Adds drawing attributes to an angle and value point. PolarPlotValue carries a line colour and
 * point width, and SinglePolarPlotValue adds a fill colour, a drawing style and two free object
 * slots.
 */
using FENVITEC.IP.Units;
using FENVITEC.IP.Measurements;
using System.Drawing;

namespace FENVITEC.IP.Charting.PolarPlot
{
	public class PolarPlotValue : PolarPlotPoint
	{
		private Color color;
		private int pointWidth;

		public PolarPlotValue(Angle angle, double value, Color color, int pointWidth)
			: base(angle, value)
		{
			this.color = color;
			this.pointWidth = pointWidth;
		}

		public Color Color
		{
			get { return color; }
		}

		public int PointWidth
		{
			get { return pointWidth; }
		}
	}

	public class SinglePolarPlotValue : PolarPlotValue
	{
		private Color fillColor;
		/// <summary>
		/// This Circle default is always replaced by the constructor's argument.
		/// </summary>
		private PointDrawingStyle style = PointDrawingStyle.Circle;
		private object tag;
		private object source;

		public SinglePolarPlotValue(Angle angle, double value, Color lineColor, Color fillColor, int pointWidth, PointDrawingStyle style)
			: base(angle, value, lineColor, pointWidth)
		{
			this.fillColor = fillColor;
			this.style = style;
		}

		public Color FillColor
		{
			get { return fillColor; }
		}

		public PointDrawingStyle Style
		{
			get { return style; }
		}

		public object Tag
		{
			get { return tag; }
			set { tag = value; }
		}

		public object Source
		{
			get { return source; }
			set { source = value; }
		}

		public SinglePolarPlotValue Clone()
		{
			// The angle is copied into a new Angle and Tag is shared by reference; Source is not
			// copied, so the clone's Source stays null.
			var ret = new SinglePolarPlotValue(new Angle(Angle), Value, Color, FillColor, PointWidth, Style);
			ret.Tag = Tag;
			return ret; 
		}
	}
}
