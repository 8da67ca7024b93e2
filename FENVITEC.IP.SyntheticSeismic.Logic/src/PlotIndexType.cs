/*
 * Defines whether a plot is indexed by depth (0) or by time (1).
 */
namespace FENVITEC.IP.SyntheticSeismic.Logic
{
	public enum PlotIndexType
	{
		Depth = 0,
		Time = 1
	}
}
