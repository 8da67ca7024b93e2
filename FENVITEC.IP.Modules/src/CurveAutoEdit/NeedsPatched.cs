/*
 * Widens per-sample bad flags so each sample is marked when any sample within the overlap distance
 * on either side is bad, and can write the result to a curve as 1 or 0. Positions outside the
 * array count as good.
 */
using System;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Modules.CurveAutoEdit
{
    public class NeedsPatched
    {
        private readonly bool[] data;

        /// <summary>
        /// With an overlap of 1, flags F,F,T,F,F become F,T,T,T,F. The overlap used is the value
        /// derived by Patcher.ParseWindowOverlapSize from overLap and the array length.
        /// </summary>
        public NeedsPatched(bool[] isBad, int overLap)
        {
            var windowOverlap = Patcher.ParseWindowOverlapSize(overLap, isBad.Length);
            data = new bool[isBad.Length];
            for (var n = 0; n < isBad.Length; n++)
            {
                var needsPatch = false;
                for (var i = n - windowOverlap; i <= n + windowOverlap; i++)
                {
                    if (i < 0 || i >= isBad.Length)
                        needsPatch = false;
                    else
                        needsPatch = isBad[i];
                    if (needsPatch)
                        break;
                }

                data[n] = needsPatch;
            }
        }

        public bool this[int index] => data[index];

        public NeedsPatched Write(ICurveDataIterator iterator, ICurve curve)
        {
            if (curve == null)
                return this;

            var i = 0;
            iterator.Reset();
            while (iterator.MoveNext())
            {
                // A bool converts to 1 or 0. i indexes data, so the iterator's range must hold the
                // same number of samples as the flags passed to the constructor.
                iterator.ValueByCurve[curve] = Convert.ToSingle(data[i]);
                i++;
            }

            return this;
        }
    }
}
