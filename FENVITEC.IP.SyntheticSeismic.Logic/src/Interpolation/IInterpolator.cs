/*
 * Declares interpolation of XYPair results at given x values, with an option for values outside
 * the range.
 */
using FENVITEC.IP.SyntheticSeismic.Data;

namespace FENVITEC.IP.SyntheticSeismic.Logic.Interpolation
{
	public interface IInterpolator
	{
		XYPair[] InterpolateYAtX(double[] xValuesToInterpolate, bool includeValuesOutsideOfRange);
	}
}
