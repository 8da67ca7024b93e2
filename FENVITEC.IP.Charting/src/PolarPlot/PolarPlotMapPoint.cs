using System.Drawing;
using FENVITEC.IP.Units;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.Charting.PolarPlot
{
	/// <summary>
	/// Stores Z value that represents color.
	/// </summary>
	public class PolarPlotMapPoint : SinglePolarPlotValue
	{
		public PolarPlotMapPoint(Angle angle, double value, double zValue,
			Color borderColor, int pointWidth, int borderWidth)
			: this(angle, value, zValue, false, borderColor, Color.Black, pointWidth, borderWidth)
		{
		}

		public PolarPlotMapPoint(Angle angle, double value, double zValue,
			Color innerBorderColor, Color outerBorderColor, int pointWidth, int borderWidth)
			: this(angle, value, zValue, true, innerBorderColor, outerBorderColor, pointWidth, borderWidth)
		{
		}

		/// <summary>
		/// The single-border constructors pass Color.Black as the unused outer colour. The fill
		/// colour is always black, and ZValue chooses the displayed colour.
		/// </summary>
		private PolarPlotMapPoint(Angle angle, double value, double zValue, bool doubleBorder,
			Color innerBorderColor, Color outerBorderColor,
			int pointWidth, int borderWidth)
			: base(angle, value, innerBorderColor, Color.Black, pointWidth, PointDrawingStyle.Circle)
		{
			ZValue = zValue;
			BorderWidth = borderWidth;
			DoubleBorder = doubleBorder;
			OuterBorderColor = outerBorderColor;
		}

		public double ZValue
		{
			get; private set;
		}

		/// <summary>
		/// Width (thickness) in pixels of inner border. If the border consists of two components --
		/// an inner and an outer -- then this is the width of the inner. Total border width is the
		/// sum of the two components.
		/// </summary>
		public int BorderWidth
		{
			get; private set;
		}

		/// <summary>
		/// Indicates whether to render a double (i.e. two layers) border.
		/// </summary>
		public bool DoubleBorder
		{
			get; private set;
		}

		/// <summary>
		/// Color of the outer part of the border, if two-part border. This should be rendered
		/// behind the <see cref="PolarPlotValue.Color"/> (inner border color).
		/// </summary>
		public Color OuterBorderColor
		{
			get; private set;
		}

		/// <summary>
		/// Indicates whether the point is visible on the current frame.
		/// </summary>
		public bool Visible
		{
			// This is never set in the constructors, so it starts false.
			get; set;
		}
	}
}
