/*
 * Plain text labels, a colour name and a description, for one range.
 */
namespace FENVITEC.IP.Charting.PolarPlot
{
	public class PolarPlotMapRangeShading
	{
		public string ColorName { get; set; }
		public string Description { get; set; }
	}
}
