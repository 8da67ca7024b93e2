/*
 * Declares interpolation of curve values at domain positions, with a variant whose positions and
 * results may be null.
 */
using FENVITEC.IP.SyntheticSeismic.Data;

namespace FENVITEC.IP.SyntheticSeismic.Logic.TimeDomainCurves
{
	public interface ICurveValueInterpolator
	{
		double[] Interpolate(XYPair[] curve, double[] domainValuesToInterpolateAt);
		double?[] InterpolateWithNulls(XYPair[] curve, double?[] domainValuesToInterpolateAt);
	}
}
