using System;
using FENVITEC.IP.Units;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.Charting.PolarPlot
{
	public class PolarPlotPoint : PolarPlotValueBase
	{
		private Angle angle;

		public PolarPlotPoint(Angle angle, double value)
			: base(value)
		{
			this.angle = angle;
		}

		public Angle Angle
		{
			get { return angle; }
		}

		/// <summary>
		/// Static method that compares two polar plot points by their angle values.
		/// </summary>
		/// <param name="point1">First polar plot point to compare.</param>
		/// <param name="point2">Second polar plot point to compare.</param>
		/// <returns>1 if point1 is greater than point2; 0 if equal; -1 if point1 is less
		/// than point2</returns>
		public static int SortByAngle(
			PolarPlotPoint point1,
			PolarPlotPoint point2)
		{
			// Compares only the angle values, so a point at 0 sorts apart from one at 360 even
			// though both lie on the same ray.
			return point1.Angle.Value.CompareTo(point2.Angle.Value);
		}
	}
}
