/*
 * A ring formed by an inner and an outer PolarPlotCircle plus an X and a Y offset, all set once in
 * a constructor and read-only afterwards. The radius-based constructors build both circles and
 * chain to the circle-based ones, and PolarPlotRingFilled adds a fill color in the same way.
 * SortByValue orders rings by their larger circle.
 */
using System;
using System.Drawing;


namespace FENVITEC.IP.Charting.PolarPlot
{
	public class PolarPlotRing : FENVITEC.IP.Services.Interfaces.PolarPlot.IPolarPlotRing
	{
        public PolarPlotRing(PolarPlotCircle innerCircle, PolarPlotCircle outerCircle, double offsetX, double offsetY)
		{
			InnerCircle = innerCircle;
			OuterCircle = outerCircle;
			OffsetX = offsetX;
            OffsetY = offsetY;            
		}

		public PolarPlotRing(double innerCircleRadius, Color innerCircleColor, int innerCircleLineWidth,
            double outerCircleRadius, Color outerCircleColor, int outerCircleLineWidth, double offsetX, double offsetY)
			: this(new PolarPlotCircle(innerCircleRadius, innerCircleColor, innerCircleLineWidth),
            new PolarPlotCircle(outerCircleRadius, outerCircleColor, outerCircleLineWidth), offsetX, offsetY)
		{
		}

		#region IPolarPlotRing Members

		public PolarPlotCircle InnerCircle { get; private set; }

		public PolarPlotCircle OuterCircle { get; private set; }

		public double OffsetX { get; private set; }

		public double OffsetY { get; private set; }

		#endregion

		/// <summary>
		/// Uses the larger of the two circle values, whichever one is called outer. A ring with
		/// inner 5 and outer 3 sorts by 5, so it comes after a ring with inner 1 and outer 4.
		/// </summary>
		public static int SortByValue(PolarPlotRing ring1, PolarPlotRing ring2)
		{
            double outerRadius1 = ring1.OuterCircle.Value >= ring1.InnerCircle.Value ? ring1.OuterCircle.Value : ring1.InnerCircle.Value;
            double outerRadius2 = ring2.OuterCircle.Value >= ring2.InnerCircle.Value ? ring2.OuterCircle.Value : ring2.InnerCircle.Value;
            
            return outerRadius1.CompareTo(outerRadius2);
		}
	}

    /// <summary>
    /// Adds a FillColor; both of its constructors end in the circle-based base constructor.
    /// </summary>
    public class PolarPlotRingFilled : PolarPlotRing
	{
		public PolarPlotRingFilled(PolarPlotCircle innerCircle, PolarPlotCircle outerCircle, Color fillColor, double offsetX, double offsetY)
			: base(innerCircle, outerCircle, offsetX, offsetY)
		{
			FillColor = fillColor;
		}

		public PolarPlotRingFilled(double innerCircleRadius, Color innerCircleColor, int innerCircleLineWidth, 
			double outerCircleRadius, Color outerCircleColor, int outerCircleLineWidth, Color fillColor, double offsetX, double offsetY)
			: this(new PolarPlotCircle(innerCircleRadius, innerCircleColor, innerCircleLineWidth), 
			new PolarPlotCircle(outerCircleRadius, outerCircleColor, outerCircleLineWidth), fillColor, offsetX, offsetY)
		{
		}

		public Color FillColor { get; private set; }
	}
}
