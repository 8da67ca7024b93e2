/*
 * Declares integration of x-keyed derivative values, from a starting y, into x-keyed results.
 */
using System.Collections.Generic;

namespace FENVITEC.IP.SyntheticSeismic.Logic.Integration
{
	public interface IIntegrator
	{
		Dictionary<double, double> Integrate(Dictionary<double, double> dydxIndexedByX, double yValueOfMinimumX);
	}
}
