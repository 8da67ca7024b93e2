/*
 * Fits one log as a least-squares linear model of other logs and predicts it depth by depth.
 * Compute walks the interval once. It keeps a sample only when the target is not flagged bad and
 * every predictor has a usable, unflagged value, then solves for the coefficients and writes
 * either the fit or a failure line to the report. Predict reuses the same row check and those
 * coefficients, so before Compute, or after a failed fit, it returns NaN. Logs that RequiresLog10
 * are fitted as base-10 logarithms, and a log target is turned back with a power of ten.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Modules.CurveAutoEdit
{
    /// <summary>
    /// A multiple linear regression (least squares, with an intercept) of one log on others, fitted
    /// on the samples of the interval where the log is good and every predictor has a value and is
    /// not flagged bad. A log that RequiresLog10 enters as its logarithm. The fit, its sample count
    /// and R² go to the report.
    /// </summary>
    public class Regression : IRegression
    {
        private const double NullValue = -999;

        private readonly IInputCurve target;
        private readonly IInputCurve[] predictors;
        private readonly bool[] targetIsBad;
        private readonly bool[][] predictorsAreBad;
        private readonly IAutoEditReport report;
        /// <summary>
        /// Holds the intercept first, then one weight per predictor in the order the predictors
        /// were given; null until Compute solves the fit.
        /// </summary>
        private double[] coefficients;

        public Regression(IInputCurve target, IInputCurve[] predictors, bool[] targetIsBad, bool[][] predictorsAreBad, IAutoEditReport report, string name)
        {
            this.target = target;
            this.predictors = predictors;
            this.targetIsBad = targetIsBad;
            // A null flag set excludes no predictor samples for being flagged; each array given
            // must cover every sample index n that Compute or Predict reaches.
            this.predictorsAreBad = predictorsAreBad ?? new bool[0][];
            this.report = report;
            Name = name;
        }

        public string Name { get; }

        public bool Solved => coefficients != null;

        public IRegression Compute(ICurveDataIterator iterator)
        {
            var rows = new List<double[]>();
            var targets = new List<double>();
            var n = 0;
            iterator.Reset();
            // n counts samples from the iterator's reset position, so the target and predictor
            // flag arrays line up with the depths by that index.
            while (n < targetIsBad.Length && iterator.MoveNext())
            {
                var x = Predictors(iterator, n);
                var y = Transform(target, target.GetValue(iterator));
                if (x != null && !targetIsBad[n] && !double.IsNaN(y))
                {
                    rows.Add(x);
                    targets.Add(y);
                }
                n++;
            }

            // There must be more kept rows than coefficients: with two predictors (three
            // coefficients) at least four samples are needed. A null from Solve for a singular
            // system also leaves the fit unsolved.
            coefficients = rows.Count > predictors.Length + 1 ? Solve(rows, targets) : null;
            if (Solved)
            {
                var fitted = rows.Select(Evaluate).ToList();
                var mean = targets.Average();
                var total = targets.Sum(t => (t - mean) * (t - mean));
                var residual = targets.Select((t, i) => (t - fitted[i]) * (t - fitted[i])).Sum();
                // When every kept target is equal, the total sum of squares is zero and R2 is
                // reported as 1 instead of dividing by zero.
                var r2 = total > 0 ? 1 - residual / total : 1;
                report.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0}: {1} = {2:G6}{3}   (n = {4}, R2 = {5:0.000})",
                    Name, Term(target), coefficients[0],
                    string.Concat(predictors.Select((p, i) => string.Format(CultureInfo.InvariantCulture, " + {0:G6}*{1}", coefficients[i + 1], Term(p)))),
                    rows.Count, r2));
            }
            else
            {
                report.AppendLine(Name + ": too few good samples to fit (" + rows.Count + ")");
            }
            return this;
        }

        public double Predict(ICurveDataIterator iterator, int n)
        {
            var x = Solved ? Predictors(iterator, n) : null;
            if (x == null)
                return double.NaN;
            var y = Evaluate(x);
            // A log target comes back in its own units; for example, a fitted 1.3 gives about
            // 19.95.
            return target.RequiresLog10 ? Math.Pow(10, y) : y;
        }

        /// <summary>The predictors' values at the sample, or null where one is missing or flagged bad.</summary>
        private double[] Predictors(ICurveDataIterator iterator, int n)
        {
            if (predictorsAreBad.Any(bad => bad[n]))
                return null;
            // A predictor with no curve, a null sample or a non-positive value for a log curve
            // yields NaN, which drops the whole row.
            var x = predictors.Select(p => Transform(p, p.GetValue(iterator))).ToArray();
            return x.Any(double.IsNaN) ? null : x;
        }

        private static double Transform(IInputCurve curve, double value)
        {
            if (value == NullValue || !curve.HasCurve)
                return double.NaN;
            if (!curve.RequiresLog10)
                return value;
            // Non-positive values have no logarithm, so they count as missing.
            return value > 0 ? Math.Log10(value) : double.NaN;
        }

        private static string Term(IInputCurve curve)
        {
            return curve.RequiresLog10 ? "log10(" + curve.Label + ")" : curve.Label;
        }

        private double Evaluate(double[] x)
        {
            var y = coefficients[0];
            for (int i = 0; i < x.Length; i++)
                y += coefficients[i + 1] * x[i];
            return y;
        }

        /// <summary>The normal equations solved by Gaussian elimination; null when they are singular.</summary>
        private static double[] Solve(IList<double[]> rows, IList<double> targets)
        {
            // The augmented matrix is [XᵀX | Xᵀy], with a leading 1 in each row for the intercept.
            // With one predictor x, a[0,0] counts the rows, a[0,1] sums x, a[1,1] sums x², and the
            // last column sums y and x·y.
            int size = rows[0].Length + 1;
            var a = new double[size, size + 1];
            for (int r = 0; r < rows.Count; r++)
            {
                var x = new[] { 1.0 }.Concat(rows[r]).ToArray();
                for (int i = 0; i < size; i++)
                {
                    for (int j = 0; j < size; j++)
                        a[i, j] += x[i] * x[j];
                    a[i, size] += x[i] * targets[r];
                }
            }

            // This is Gauss-Jordan elimination with partial pivoting: each column takes the
            // largest remaining pivot and is cleared from every other row, which leaves a diagonal
            // system.
            for (int col = 0; col < size; col++)
            {
                int pivot = col;
                for (int r = col + 1; r < size; r++)
                    if (Math.Abs(a[r, col]) > Math.Abs(a[pivot, col]))
                        pivot = r;
                // A near-zero pivot, as with a constant predictor or two identical predictors,
                // means there is no unique fit.
                if (Math.Abs(a[pivot, col]) < 1e-12)
                    return null;
                for (int j = 0; j <= size; j++)
                {
                    var t = a[col, j];
                    a[col, j] = a[pivot, j];
                    a[pivot, j] = t;
                }
                for (int r = 0; r < size; r++)
                {
                    if (r == col)
                        continue;
                    var factor = a[r, col] / a[col, col];
                    // Columns left of col are already zero in every other row, so the update
                    // starts at col.
                    for (int j = col; j <= size; j++)
                        a[r, j] -= factor * a[col, j];
                }
            }
            return Enumerable.Range(0, size).Select(i => a[i, size] / a[i, i]).ToArray();
        }
    }
}
