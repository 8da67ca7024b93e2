/*
 * Turns slopes sampled at arbitrary x values into running y values. The x keys are sorted
 * ascending and the given starting y is assigned to the smallest x. Each later point adds its own
 * slope times the step from the previous x.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using FENVITEC.IP.SyntheticSeismic.Data.Convolution;

namespace FENVITEC.IP.SyntheticSeismic.Logic.Integration
{
    public class BasicIntegrator : IIntegrator
    {
        [SuppressMessage("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible")]
        private static Func<double, double> ft;
        public Dictionary<double, double> Integrate(Dictionary<double, double> dydxIndexedByX, double yValueOfMinimumX)
        {
            if (dydxIndexedByX == null || dydxIndexedByX.Count == 0)
            {
                throw new ArgumentNullException("data to integrate cannot be null or contain no points");
            }
            // Each step needs the previous x, and dictionary key order is not guaranteed, so the
            // keys are sorted first.
            var sortedKeys = dydxIndexedByX.Keys.OrderBy(key => key).ToArray();
            var xyIntegrationPoints = new Dictionary<double, double>();
            var currentX = sortedKeys[0];
            var currentY = yValueOfMinimumX;
            xyIntegrationPoints.Add(currentX, currentY);
            // Each step uses the slope at its right end, so the slope at the smallest x never
            // contributes. Example: slopes {0: 5, 1: 2, 3: 4} starting from y = 10 give {0: 10, 1:
            // 12, 3: 20}.
            foreach (var x in sortedKeys.Skip(1))
            {
                //------like d/dt(f(t))
                var areaUnderCurve = dydxIndexedByX[x] * (x - currentX);
                //------new value of f(t)
                var y = currentY + areaUnderCurve;
                xyIntegrationPoints.Add(x, y);
                currentY = y;
                currentX = x;
            }
            return xyIntegrationPoints;
        }
    }
}
