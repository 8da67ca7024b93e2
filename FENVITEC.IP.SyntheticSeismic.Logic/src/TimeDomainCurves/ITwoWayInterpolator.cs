/*
 * Declares lookup in both directions between x and y, and exposes the range of each.
 */
namespace FENVITEC.IP.SyntheticSeismic.Logic.TimeDomainCurves
{
	public interface ITwoWayInterpolator
	{
		double GetYFromX(double x);
		double GetXFromY(double y);
		double MaxY { get; }
		double MinY { get; }
		double MaxX { get; }
		double MinX { get; }
	}
}
