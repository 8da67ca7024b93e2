/*
 * Wraps one input curve for reading through the shared iterator, keeping a per-index value cache
 * and a flag that says whether any sample in range differs from -999. Refresh swaps in another
 * curve, empties the cache and checks for values again, so later readers see the new curve.
 */
using System.Collections.Generic;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Modules.CurveAutoEdit
{
    public class InputCurve : IInputCurve
    {
        private ICurve Curve;
        /// <summary>
        /// Keyed by iterator.Index and emptied in Refresh, so values read from a replaced curve are
        /// never returned for the new one.
        /// </summary>
        private readonly Dictionary<int, double> cache = new Dictionary<int, double>();

        public InputCurve(ICurveDataIterator iterator, ICurve curve, string label, bool log10)
        {
            Curve = curve;
            RequiresLog10 = log10;
            Label = label;
            DetermineIfCurveHasValues(iterator);
        }

        public string Label { get; }

        public bool HasValues { get; private set; }

        public bool RequiresLog10 { get; private set; }

        public bool HasCurve => Curve != null;

        public void Refresh(ICurveDataIterator iterator, ICurve curve)
        {
            cache.Clear();
            Curve = curve;
            DetermineIfCurveHasValues(iterator);
        }

        public double GetValue(ICurveDataIterator iterator)
        {
            // With no curve, every index reads as -999, the same value that marks an absent
            // sample.
            if (!HasCurve)
                return -999;
            if (cache.ContainsKey(iterator.Index))
                return cache[iterator.Index];
            var v = iterator.ValueByCurve[Curve];
            cache[iterator.Index] = v;
            return v;
        }

        /// <summary>
        /// Resets the iterator and stops at the first value other than -999, leaving the iterator
        /// partway through the range; later loops must Reset first. Indices read here are already
        /// cached.
        /// </summary>
        private void DetermineIfCurveHasValues(ICurveDataIterator iterator)
        {
            HasValues = false;
            if (iterator == null || !HasCurve)
                return;

            iterator.Reset();
            while (iterator.MoveNext())
            {
                if (GetValue(iterator) != -999)
                {
                    HasValues = true;
                    return;
                }
            }
        }
    }
}
