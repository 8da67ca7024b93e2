using System;
using System.Collections.Generic;
using System.Linq;

namespace FENVITEC.IP.SyntheticSeismic.Logic.Integration
{
    /// <summary>
    /// Integrates by the trapezoidal rule: between two samples the derivative is taken to change
    /// linearly, so each step adds the mean of its ends times its width.
    /// </summary>
    public class LinearIntegrator : IIntegrator
    {
        public Dictionary<double, double> Integrate(Dictionary<double, double> dydxIndexedByX, double yValueOfMinimumX)
        {
            if (dydxIndexedByX == null || dydxIndexedByX.Count == 0)
                throw new ArgumentNullException("data to integrate cannot be null or contain no points");
            var sortedKeys = dydxIndexedByX.Keys.OrderBy(key => key).ToArray();
            var integrated = new Dictionary<double, double> { { sortedKeys[0], yValueOfMinimumX } };
            double y = yValueOfMinimumX;
            for (int i = 1; i < sortedKeys.Length; i++)
            {
                double from = sortedKeys[i - 1], to = sortedKeys[i];
                y += (dydxIndexedByX[from] + dydxIndexedByX[to]) / 2 * (to - from);
                integrated.Add(to, y);
            }
            return integrated;
        }
    }
}
