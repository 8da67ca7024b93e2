using System;
using System.Collections.Generic;
using System.Linq;

namespace FENVITEC.IP.LowPermTools
{
    /// <summary>
    /// Array and numeric helpers in the APL manner used by the gas, oil, rock and unit classes and
    /// by the unconventional-resource forms. -999 is the null value throughout.
    /// </summary>
    public class MathFns
    {
        public const double NullValue = -999.0;

        public static bool IsValueNull(double value)
        {
            return double.IsNaN(value) || value == NullValue;
        }

        /// <summary>
        /// Mean of the values that are not null; null when there are none.
        /// </summary>
        public static double Ave(double[] values)
        {
            double[] valid = values.Where(v => !IsValueNull(v)).ToArray();
            return valid.Length == 0 ? NullValue : valid.Average();
        }

        public static double[] Catenate(double first, double[] rest)
        {
            return new[] { first }.Concat(rest).ToArray();
        }

        public T[] Catenate<T>(T[] first, T[] rest)
        {
            return first.Concat(rest).ToArray();
        }

        public T[] Catenate<T>(T[] first, T last)
        {
            return first.Concat(new[] { last }).ToArray();
        }

        /// <summary>
        /// Polynomial with the coefficients in ascending powers: c[0] + c[1]·x + c[2]·x² ...
        /// </summary>
        public double Calc(double[] coeffs, double x)
        {
            double sum = 0.0;
            for (int i = coeffs.Length - 1; i >= 0; i--)
            {
                sum = sum * x + coeffs[i];
            }
            return sum;
        }

        /// <summary>
        /// Keeps the elements whose mask entry is true.
        /// </summary>
        public T[] Compress<T>(T[] values, bool[] mask)
        {
            return values.Where((v, i) => mask[i]).ToArray();
        }

        /// <summary>
        /// Removes the first n elements.
        /// </summary>
        public T[] Drop<T>(T[] values, int n)
        {
            return values.Skip(n).ToArray();
        }

        /// <summary>
        /// Removes the first n columns of a table.
        /// </summary>
        public T[,] Drop<T>(T[,] values, int n)
        {
            int rows = values.GetLength(0);
            int cols = Math.Max(0, values.GetLength(1) - n);
            T[,] ret = new T[rows, cols];
            for (int r = 0; r < rows; r++)
            {
                for (int c = 0; c < cols; c++)
                {
                    ret[r, c] = values[r, c + n];
                }
            }
            return ret;
        }

        public T[] Take<T>(T[] values, int n)
        {
            return values.Take(n).ToArray();
        }

        /// <summary>
        /// Index of the first element that equals the value once trimmed, or -1.
        /// </summary>
        public int Find(string[] values, string value)
        {
            return Array.FindIndex(values, s => s != null && s.Trim() == value);
        }

        public bool Member(double[] values, double value)
        {
            return values.Contains(value);
        }

        /// <summary>
        /// Indexes that put the values in ascending order; equal values keep their order.
        /// </summary>
        public int[] SortOrder(double[] values)
        {
            return Enumerable.Range(0, values.Length).OrderBy(i => values[i]).ToArray();
        }

        public double[] ASort(double[] values, int[] order)
        {
            return order.Select(i => values[i]).ToArray();
        }

        /// <summary>
        /// from, from + step, ... up to and including to.
        /// </summary>
        public double[] GenLin(double from, double to, double step)
        {
            List<double> ret = new List<double>();
            int n = (int)Math.Floor((to - from) / step + 1e-9);
            for (int i = 0; i <= n; i++)
            {
                ret.Add(from + i * step);
            }
            if (ret.Count == 0 || Math.Abs(ret[ret.Count - 1] - to) > 1e-9 * Math.Max(1.0, Math.Abs(to)))
            {
                ret.Add(to);
            }
            return ret.ToArray();
        }

        /// <summary>
        /// n elements taken from values, repeated from the start as needed.
        /// </summary>
        public double[] Reshape(double[] values, int n)
        {
            double[] ret = new double[n];
            for (int i = 0; i < n; i++)
            {
                ret[i] = values[i % values.Length];
            }
            return ret;
        }

        public double[,] Reshape(double[] values, int rows, int cols)
        {
            double[,] ret = new double[rows, cols];
            for (int i = 0; i < rows * cols; i++)
            {
                ret[i / cols, i % cols] = values[i % values.Length];
            }
            return ret;
        }

        public double[] Ravel(double[,] values)
        {
            return values.Cast<double>().ToArray();
        }

        public double[,] MMult(double[,] a, double[,] b)
        {
            int n = a.GetLength(0), m = a.GetLength(1), k = b.GetLength(1);
            double[,] ret = new double[n, k];
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < k; j++)
                {
                    double sum = 0.0;
                    for (int l = 0; l < m; l++)
                    {
                        sum += a[i, l] * b[l, j];
                    }
                    ret[i, j] = sum;
                }
            }
            return ret;
        }

        public double Sum(double[] values)
        {
            return values.Sum();
        }

        public double Max(double[] values)
        {
            return values.Max();
        }

        /// <summary>
        /// The aggregates below skip the given null value and return it when nothing is left.
        /// </summary>
        public double Sum(double[] values, double nullValue)
        {
            double[] valid = values.Where(v => v != nullValue).ToArray();
            return valid.Length == 0 ? nullValue : valid.Sum();
        }

        public double Min(double[] values, double nullValue)
        {
            double[] valid = values.Where(v => v != nullValue).ToArray();
            return valid.Length == 0 ? nullValue : valid.Min();
        }

        public double Max(double[] values, double nullValue)
        {
            double[] valid = values.Where(v => v != nullValue).ToArray();
            return valid.Length == 0 ? nullValue : valid.Max();
        }

        /// <summary>
        /// Axis scale from min to max in about the given number of steps: { low, high, tick }, with
        /// the tick a round 1, 2, 2.5 or 5 times a power of ten.
        /// </summary>
        public double[] Scale(double min, double max, double steps)
        {
            if (max <= min)
            {
                max = min + 1.0;
            }
            double raw = (max - min) / steps;
            double mag = Math.Pow(10.0, Math.Floor(Math.Log10(raw)));
            double tick = new[] { 1.0, 2.0, 2.5, 5.0, 10.0 }.Select(f => f * mag).First(t => t >= raw * (1 - 1e-9));
            double low = Math.Floor(min / tick + 1e-9) * tick;
            double high = Math.Ceiling(max / tick - 1e-9) * tick;
            return new double[] { low, high, tick };
        }

        /// <summary>
        /// Keeps the values that lie between low and high.
        /// </summary>
        public double[] Cut(double[] values, double low, double high)
        {
            return values.Where(v => v >= low && v <= high).ToArray();
        }

        /// <summary>
        /// Pressure table in kpaa for a simulator deck: standard pressure, then round steps (kpa for
        /// unit 1, psi otherwise) to about ten rows, ending at pMax.
        /// </summary>
        public double[] GenImexP(double pMax, int unit)
        {
            const double kpaPerPsi = 6.894757293;
            double f = unit == 1 ? 1.0 : kpaPerPsi;
            double step = Scale(0.0, pMax / f, 10.0)[2] * f;
            List<double> ret = new List<double> { 101.325 };
            for (double p = step; p < pMax * (1 - 1e-9); p += step)
            {
                if (p > 101.325)
                {
                    ret.Add(p);
                }
            }
            ret.Add(pMax);
            return ret.ToArray();
        }

        /// <summary>
        /// Least-squares polynomial of the given order, coefficients in ascending powers; with
        /// throughOrigin the constant term is held at zero. ssr is the sum of squared residuals.
        /// </summary>
        public double[] LinearRegress(double[] x, double[] y, int order, bool throughOrigin, out double ssr)
        {
            int first = throughOrigin ? 1 : 0;
            int n = order + 1 - first;
            double[,] a = new double[n, n + 1];
            for (int k = 0; k < x.Length; k++)
            {
                for (int i = 0; i < n; i++)
                {
                    for (int j = 0; j < n; j++)
                    {
                        a[i, j] += Math.Pow(x[k], i + first) * Math.Pow(x[k], j + first);
                    }
                    a[i, n] += Math.Pow(x[k], i + first) * y[k];
                }
            }
            // Gauss-Jordan elimination with partial pivoting
            for (int i = 0; i < n; i++)
            {
                int piv = i;
                for (int r = i + 1; r < n; r++)
                {
                    if (Math.Abs(a[r, i]) > Math.Abs(a[piv, i])) piv = r;
                }
                for (int c = 0; c <= n; c++)
                {
                    double t = a[i, c]; a[i, c] = a[piv, c]; a[piv, c] = t;
                }
                for (int r = 0; r < n; r++)
                {
                    if (r == i) continue;
                    double fac = a[r, i] / a[i, i];
                    for (int c = i; c <= n; c++)
                    {
                        a[r, c] -= fac * a[i, c];
                    }
                }
            }
            double[] coeffs = new double[order + 1];
            for (int i = 0; i < n; i++)
            {
                coeffs[i + first] = a[i, n] / a[i, i];
            }
            ssr = 0.0;
            for (int k = 0; k < x.Length; k++)
            {
                double e = y[k] - Calc(coeffs, x[k]);
                ssr += e * e;
            }
            return coeffs;
        }

        /// <summary>
        /// Two-way linear interpolation in a table whose row 0 holds the temperatures, column 0 the
        /// pressures and the body the values (cell [0, 0] is a marker). ret[i, j] is the value at
        /// t[i], p[j]; points outside the table take the nearest edge.
        /// </summary>
        public double[,] Int2(double[,] table, double[] t, double[] p)
        {
            double[] ts = new double[table.GetLength(1) - 1];
            double[] ps = new double[table.GetLength(0) - 1];
            for (int j = 0; j < ts.Length; j++)
            {
                ts[j] = table[0, j + 1];
            }
            for (int i = 0; i < ps.Length; i++)
            {
                ps[i] = table[i + 1, 0];
            }

            double[,] ret = new double[t.Length, p.Length];
            for (int i = 0; i < t.Length; i++)
            {
                double ft;
                int it = Bracket(ts, t[i], out ft);
                for (int j = 0; j < p.Length; j++)
                {
                    double fp;
                    int ip = Bracket(ps, p[j], out fp);
                    double v00 = table[ip + 1, it + 1];
                    double v01 = table[ip + 1, it + 2];
                    double v10 = table[ip + 2, it + 1];
                    double v11 = table[ip + 2, it + 2];
                    ret[i, j] = (1 - fp) * ((1 - ft) * v00 + ft * v01) + fp * ((1 - ft) * v10 + ft * v11);
                }
            }
            return ret;
        }

        /// <summary>
        /// Lower index of the interval of the ascending axis that holds x, and the fraction of the
        /// way across it, held to 0..1.
        /// </summary>
        private static int Bracket(double[] axis, double x, out double frac)
        {
            int k = 0;
            while (k < axis.Length - 2 && x > axis[k + 1])
            {
                k++;
            }
            frac = Math.Max(0.0, Math.Min(1.0, (x - axis[k]) / (axis[k + 1] - axis[k])));
            return k;
        }
    }
}
