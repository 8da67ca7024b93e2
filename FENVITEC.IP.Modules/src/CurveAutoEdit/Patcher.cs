using System;
using System.Linq;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Modules.CurveAutoEdit
{
    /// <summary>
    /// Writes the modelled log (MLR: at each depth the first of the regressions, from the most
    /// predictors down, that can say) and the edited log (EDIT: the log where it needs no patch, the
    /// model where it does; a bad sample that no model can patch becomes null). Smoothing replaces
    /// each patched sample by the mean of the edited samples within the window around it.
    /// </summary>
    public class Patcher
    {
        private const double NullValue = -999;

        private readonly IInputCurve input;
        private readonly ICurve mlr;
        private readonly ICurve edit;
        private readonly IRegression[] regressions;
        private readonly NeedsPatched needsPatched;
        private readonly int numDepths;

        public Patcher(IInputCurve input, ICurve mlr, ICurve edit, IRegression[] regressions, NeedsPatched needsPatched, int numDepths)
        {
            this.input = input;
            this.mlr = mlr;
            this.edit = edit;
            this.regressions = regressions;
            this.needsPatched = needsPatched;
            this.numDepths = numDepths;
        }

        /// <summary>A window (half-width, in samples) of at least none and at most the whole interval.</summary>
        public static int ParseWindowOverlapSize(int windowOverlap, int numDepths)
        {
            return Math.Max(0, Math.Min(windowOverlap, numDepths - 1));
        }

        public void Patch(ICurveDataIterator iterator, bool[] isBad, bool smooth, int smoothWindowSize)
        {
            var model = new double[numDepths];
            var edited = new double[numDepths];
            var n = 0;
            iterator.Reset();
            while (n < numDepths && iterator.MoveNext())
            {
                model[n] = regressions.Select(r => r.Predict(iterator, n)).Where(v => !double.IsNaN(v)).DefaultIfEmpty(NullValue).First();
                if (!needsPatched[n])
                    edited[n] = input.GetValue(iterator);
                else if (model[n] != NullValue)
                    edited[n] = model[n];
                else
                    edited[n] = isBad[n] ? NullValue : input.GetValue(iterator);
                n++;
            }

            if (smooth)
                edited = Smooth(edited, ParseWindowOverlapSize(smoothWindowSize, numDepths));

            n = 0;
            iterator.Reset();
            while (n < numDepths && iterator.MoveNext())
            {
                if (mlr != null)
                    iterator.ValueByCurve[mlr] = model[n];
                if (edit != null)
                    iterator.ValueByCurve[edit] = edited[n];
                n++;
            }
        }

        private double[] Smooth(double[] values, int window)
        {
            var smoothed = (double[])values.Clone();
            for (int n = 0; n < values.Length; n++)
            {
                if (!needsPatched[n] || values[n] == NullValue)
                    continue;
                var around = Enumerable.Range(Math.Max(0, n - window), Math.Min(values.Length - 1, n + window) - Math.Max(0, n - window) + 1)
                    .Select(i => values[i]).Where(v => v != NullValue).ToList();
                smoothed[n] = around.Average();
            }
            return smoothed;
        }
    }
}
