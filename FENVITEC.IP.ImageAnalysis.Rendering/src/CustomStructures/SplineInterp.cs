using System.Collections.Generic;

namespace FENVITEC.IP.ImageAnalysis.CustomStructures
{
    /// <summary>
    /// A natural cubic spline through points (x[i], y[i]), x increasing: second derivative zero at
    /// both ends. One point gives a constant, two a straight line.
    /// </summary>
    public class SplineInterp
    {
        private readonly double[] x;
        private readonly double[] y;
        private readonly double[] secondDerivatives;

        public SplineInterp(IList<double> x, IList<double> y)
        {
            int n = x.Count;
            this.x = new double[n];
            this.y = new double[n];
            x.CopyTo(this.x, 0);
            y.CopyTo(this.y, 0);
            secondDerivatives = new double[n];
            var u = new double[n];
            // Tridiagonal solve for the second derivatives at the inner points.
            for (int i = 1; i < n - 1; i++)
            {
                double sig = (this.x[i] - this.x[i - 1]) / (this.x[i + 1] - this.x[i - 1]);
                double p = sig * secondDerivatives[i - 1] + 2.0;
                secondDerivatives[i] = (sig - 1.0) / p;
                u[i] = (this.y[i + 1] - this.y[i]) / (this.x[i + 1] - this.x[i]) - (this.y[i] - this.y[i - 1]) / (this.x[i] - this.x[i - 1]);
                u[i] = (6.0 * u[i] / (this.x[i + 1] - this.x[i - 1]) - sig * u[i - 1]) / p;
            }
            for (int k = n - 2; k >= 0; k--)
                secondDerivatives[k] = secondDerivatives[k] * secondDerivatives[k + 1] + u[k];
        }

        /// <summary>The spline's value at xValue; beyond the ends the end pieces carry on.</summary>
        public double interp(double xValue)
        {
            int n = x.Length;
            if (n == 1)
                return y[0];
            int low = 0, high = n - 1;
            while (high - low > 1)
            {
                int middle = (high + low) / 2;
                if (x[middle] > xValue)
                    high = middle;
                else
                    low = middle;
            }
            double h = x[high] - x[low];
            double a = (x[high] - xValue) / h;
            double b = (xValue - x[low]) / h;
            return a * y[low] + b * y[high] + ((a * a * a - a) * secondDerivatives[low] + (b * b * b - b) * secondDerivatives[high]) * (h * h) / 6.0;
        }
    }
}
