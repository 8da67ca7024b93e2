/*
 * Fits a natural cubic spline to a fixed set of points and evaluates it at requested x values. The
 * constructor sorts the points by X and rejects repeated X. It then solves once for the spline's
 * second derivative at every point. InterpolateYAtX reads these three arrays, which never change
 * after construction. For each x, it finds the bracketing pair of points by binary search and
 * evaluates that interval's cubic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.SyntheticSeismic.Data;

namespace FENVITEC.IP.SyntheticSeismic.Logic.Interpolation
{
    /// <summary>
    /// A natural cubic spline through the points (second derivative zero at both ends). Outside
    /// the points' range an x takes the nearest end's Y when includeValuesOutsideOfRange is set,
    /// and is left out otherwise, as LinearInterpolator does.
    /// </summary>
    public class CubicSplineInterpolator : IInterpolator
    {
        private readonly double[] x;
        private readonly double[] y;
        private readonly double[] secondDerivatives;

        public CubicSplineInterpolator(XYPair[] fixedPairs)
        {
            if (fixedPairs == null || fixedPairs.Length < 2)
                throw new ArgumentException("A cubic spline needs at least two points");
            var sorted = fixedPairs.OrderBy(pair => pair.X).ToArray();
            x = sorted.Select(pair => pair.X).ToArray();
            y = sorted.Select(pair => pair.Y).ToArray();
            // Consecutive differences of the sorted X values. After sorting, a step can only fail
            // by being 0, meaning a repeated X. For example, X {0, 1, 1} gives steps {1, 0}. The
            // check also keeps every later division by an interval width away from zero.
            if (x.Zip(x.Skip(1), (a, b) => b - a).Any(step => step <= 0))
                throw new ArgumentException("fixedPairs must not contain multiple points with the same X coordinate");

            // The tridiagonal system of the spline's second derivatives, solved by the Thomas
            // algorithm.
            int n = x.Length;
            secondDerivatives = new double[n];
            var upper = new double[n];
            // In the forward sweep, secondDerivatives temporarily holds elimination factors and
            // upper holds the reduced right-hand sides. Entries 0 and n-1 stay 0, which gives the
            // natural end conditions. With two points the loop never runs, so the curve is the
            // straight line between them.
            for (int i = 1; i < n - 1; i++)
            {
                double sigma = (x[i] - x[i - 1]) / (x[i + 1] - x[i - 1]);
                double p = sigma * secondDerivatives[i - 1] + 2;
                secondDerivatives[i] = (sigma - 1) / p;
                double slopes = (y[i + 1] - y[i]) / (x[i + 1] - x[i]) - (y[i] - y[i - 1]) / (x[i] - x[i - 1]);
                upper[i] = (6 * slopes / (x[i + 1] - x[i - 1]) - sigma * upper[i - 1]) / p;
            }
            secondDerivatives[n - 1] = 0;
            // Back substitution turns the stored factors into the actual second derivatives, from
            // the end back to the start.
            for (int i = n - 2; i >= 0; i--)
                secondDerivatives[i] = secondDerivatives[i] * secondDerivatives[i + 1] + upper[i];
        }

        public XYPair[] InterpolateYAtX(double[] xValuesToInterpolate, bool includeValuesOutsideOfRange)
        {
            if (xValuesToInterpolate == null)
                throw new ArgumentNullException("x Values to interpolate must not be null");
            var values = new List<XYPair>();
            foreach (double at in xValuesToInterpolate)
            {
                if (at < x[0] || at > x[x.Length - 1])
                {
                    if (includeValuesOutsideOfRange)
                        values.Add(new XYPair(at, at < x[0] ? y[0] : y[y.Length - 1]));
                    continue;
                }
                // BinarySearch returns the index of an exact match, or otherwise the complement of
                // the next larger index. With X {0, 2, 5} and at = 3, it returns ~2, so high = 2
                // and low = 1. The range check above keeps high between 1 and n-1.
                int high = Array.BinarySearch(x, at);
                if (high >= 0)
                {
                    values.Add(new XYPair(at, y[high]));
                    continue;
                }
                high = ~high;
                int low = high - 1;
                double h = x[high] - x[low];
                // For at = 3 between 2 and 5: h = 3, a = 2/3 and b = 1/3. At either end of the
                // interval, the cubic terms vanish and the result equals that point's Y.
                double a = (x[high] - at) / h, b = (at - x[low]) / h;
                values.Add(new XYPair(at, a * y[low] + b * y[high]
                    + ((a * a * a - a) * secondDerivatives[low] + (b * b * b - b) * secondDerivatives[high]) * h * h / 6));
            }
            return values.ToArray();
        }
    }
}
