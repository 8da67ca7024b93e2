/*
 * Abstract base holding the single mutable numeric value that polar plot points derive from.
 */
namespace FENVITEC.IP.Charting.PolarPlot
{
	public abstract class PolarPlotValueBase
	{
		private double value;

		public PolarPlotValueBase(double value)
		{
			this.value = value;
		}

		public double Value
		{
			get { return value; }
			set { this.value = value; }
		}
	}
}
