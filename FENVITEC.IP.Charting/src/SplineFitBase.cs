using System.Collections.Generic;

namespace FENVITEC.IP.Charting
{
    /// <summary>
    /// Natural cubic spline. The second derivatives at the first and last node stay zero because
    /// B[0] and B[nodeCount-1] are never written.
    /// </summary>
    public abstract class SplineFitBase
    {
        /// <summary>
        /// Calculate Y point at a given value of X using cubic Spline interpolation of given set of points
        /// </summary>
        /// <param name="values">Set of points used for curve estimation</param>
        /// <param name="z">X value for which Y is to be found</param>
        public double CalculateYPoint(List<KeyValuePair<double, double>> values, double z)
        {
            // Keys must be in strictly ascending order with no duplicates. A zero gap makes h
            // zero, and the divisions below then give infinity or NaN. Fewer than two points
            // returns 0.
            int nodeCount = values.Count;
            if (nodeCount > 1)
            {
                double[] B = new double[nodeCount];
                double c, d1, y;
                double[] h = new double[nodeCount];
                for (int i = 1; i <= nodeCount - 1; i++)
                {
                    h[i] = values[i].Key - values[i - 1].Key;
                }
                // With exactly two points the system is skipped, both second derivatives stay
                // zero, and the result is a straight line. Example: (0,0) and (2,4) at z = 1 gives
                // c = 1, d1 = 1, y = 4, and 4 / 2 = 2.
                if (nodeCount > 2)
                {
                    double[] a1 = new double[nodeCount - 1];
                    double[] b1 = new double[nodeCount - 1];
                    double[] c1 = new double[nodeCount - 1];
                    for (int i = 1; i <= nodeCount - 2; i++)
                    {
                        // Row i is the spline continuity equation: h[i]/6·M[i-1] +
                        // (h[i]+h[i+1])/3·M[i] + h[i+1]/6·M[i+1] equals the change in slope
                        // between the two neighbouring segments.
                        b1[i] = (h[i] + h[i + 1]) / 3;
                        c1[i] = h[i + 1] / 6;
                        a1[i] = h[i] / 6;
                        B[i] = (values[i + 1].Value - values[i].Value) / h[i + 1] - (values[i].Value - values[i - 1].Value) / h[i];
                    }
                    // Only rows 1 to nodeCount-2 are solved; index 0 of each coefficient array is
                    // unused.
                    SolveTridiag(a1, b1, c1, ref B, nodeCount - 2);
                }
                // The search finds the largest key strictly below z and sets s to the index after
                // it. z must lie in (first key, last key]. At or below the first key s stays 0,
                // and B[s-1] is out of range. Above the last key s equals the count, which is also
                // out of range.
                int s = 0;
                double dataMin = double.MinValue;
                for (int ii = 0; ii < values.Count; ii++)
                {
                    {  // find interval (xi,x(i+1)) where (xi <= x < x(i+1))
                        if (values[ii].Key < z)
                        {
                            {
                                if (values[ii].Key > dataMin)
                                {
                                    dataMin = values[ii].Key;
                                    s = ii + 1;
                                }
                            }
                        }
                    }
                }
                // c is the distance from the left node, d1 the distance to the right node, and c +
                // d1 = h[s].
                c = z - dataMin;
                d1 = h[s] - c;
                // This blends the two node values linearly by distance, then adds a cubic
                // correction from each end's second derivative. The correction vanishes at both
                // nodes.
                y = (-B[s - 1] / 6 * (d1 + h[s]) * c + values[s - 1].Value) * d1 + (-B[s] / 6 * (c + h[s]) * (d1) + values[s].Value) * c;
                return y / h[s];
            }
            return 0;
        }

        /// <summary>
        /// Solves a tridiagonal system of equations in place; the solution is returned in b
        /// </summary>
        private void SolveTridiag(double[] sub, double[] diag, double[] sup, ref double[] b, int n)
        {
            // Forward elimination without pivoting, using the Thomas algorithm. sub and diag are
            // overwritten, and the callers build fresh arrays for each call. It relies on a
            // diagonally dominant system, which positive h gives.
            for (int i = 2; i <= n; i++)
            {
                sub[i] = sub[i] / diag[i - 1];
                diag[i] = diag[i] - sub[i] * sup[i - 1];
                b[i] = b[i] - sub[i] * b[i - 1];
            }
            // Back substitution from row n up to row 1 leaves the solution in b, in the same slots
            // as the right-hand side.
            b[n] = b[n] / diag[n];
            for (int i = n - 1; i >= 1; i--)
            {
                b[i] = (b[i] - sup[i] * b[i + 1]) / diag[i];
            }
        }
    }
}
