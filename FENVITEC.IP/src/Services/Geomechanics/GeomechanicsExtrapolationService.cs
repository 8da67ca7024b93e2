using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.API;


namespace FENVITEC.IP.Services.Geomechanics
{
    public class GeomechanicsExtrapolationService : Interfaces.Geomechanics.IGeomechanicsExtrapolationService
    {
        public void FillToTopAndBottomIndexes(ICurve curve, ICurve tvdCurve, int topIndex, int bottomIndex)
        {
            int indexOfFirstGoodValue = findFirstGoodValueBetweenIndexes(curve, topIndex, bottomIndex);
            int indexOfLastGoodValue = findLastGoodValueBetweenIndexes(curve, topIndex, bottomIndex);

            // Fills only when the interval starts with missing values; if the whole interval is
            // missing (-1) nothing is filled.
            if (indexOfFirstGoodValue != -1 && indexOfFirstGoodValue != topIndex)
            {
                // The search above starts at index 1, so a good value at index 0 is never used as
                // the upper anchor.
                int firstGoodValueAbove = findLastGoodValueBetweenIndexes(curve, 1, topIndex);
                if (firstGoodValueAbove == -1)
                {
                    // With no good value above, the first good value inside the interval is copied
                    // upward unchanged.
                    fillCurveWithConstant(curve, topIndex, indexOfFirstGoodValue - 1, curve.Value(indexOfFirstGoodValue));
                }
                else
                {
                    fillCurveWithInterpolation(curve, tvdCurve, topIndex, indexOfFirstGoodValue - 1, firstGoodValueAbove, indexOfFirstGoodValue);
                }
            }

            // The bottom end mirrors the top: interpolate toward the next good value below,
            // otherwise hold the last good value constant.
            if (indexOfLastGoodValue != -1 && indexOfLastGoodValue != bottomIndex)
            {
                int firstGoodValueBelow = findFirstGoodValueBetweenIndexes(curve, bottomIndex, curve.NumberOfValues - 1);
                if (firstGoodValueBelow == -1)
                {
                    fillCurveWithConstant(curve, indexOfLastGoodValue + 1, bottomIndex, curve.Value(indexOfLastGoodValue));
                }
                else
                {
                    fillCurveWithInterpolation(curve, tvdCurve, indexOfLastGoodValue + 1, bottomIndex, indexOfLastGoodValue, firstGoodValueBelow);
                }
            }
        }

        private int findFirstGoodValueBetweenIndexes(ICurve curve, int topIndex, int bottomIndex)
        {
            for (int i = topIndex; i <= bottomIndex; i++)
            {
                double curveValue = curve.Value(i);
                // -999 marks a missing sample; any other value, including NaN, counts as good.
                if (curveValue != -999)
                {
                    return i;
                }
            }
            return -1;
        }

        private int findLastGoodValueBetweenIndexes(ICurve curve, int topIndex, int bottomIndex)
        {
            for (int i = bottomIndex; i >= topIndex; i--)
            {
                double curveValue = curve.Value(i);
                if (curveValue != -999)
                {
                    return i;
                }
            }
            return -1;
        }


        private void fillCurveWithConstant(ICurve curve, int topIndex, int bottomIndex, double value)
        {
            for (int i = topIndex; i <= bottomIndex; i++)
            {
                curve.SetValue(value, i);
            }
        }

        private double getTvdForIndex(ICurve curve, ICurve tvdCurve, int index)
        {
            int tvdIndex = index;
            // When both curves share a CurveSet, the index maps directly to the TVD sample.
            if (tvdCurve.CurveSet != curve.CurveSet) {
                // A TVD CurveSet was provided from a different CurveSet, which could have
                // a different depth curve mnemonic or index curve span and interval. The number of
                // values between CurveSets can also differ. We want the TVD that matches the measured depth
                // recorded by the CurveSet we're filling values in. We have find the tvdIndex corresponding 
                // with curve's MeasuredDepth.

                if (_tvdCacheCurveSet == null)
                    _tvdCacheCurveSet = curve.CurveSet;

                // Return the TVD the from the cache if possible.
                double cacheTvd;
                if (_tvdCacheCurveSet == curve.CurveSet && _tvdCache.TryGetValue(index, out cacheTvd)) {
                    return cacheTvd;
                }

                double currentMd = curve.CurveSet.DepthCurve.Value(index);
                // Matches on measured depth because the TVD CurveSet may have a different span,
                // step and number of samples.
                tvdIndex = tvdCurve.CurveSet.DepthCurve.GetIndex(currentMd);
                double tvd = tvdCurve.Value(tvdIndex);

                // cache the result if this is the right curveset
                if (_tvdCacheCurveSet == curve.CurveSet)
                    _tvdCache[index] = tvd;

                return tvd;

            } else {
                return tvdCurve.Value(tvdIndex);
            }
        }

        private void fillCurveWithInterpolation(ICurve curve, ICurve tvdCurve, int topIndex, int bottomIndex, int indexAbove, int indexBelow)
        {
            double valueAbove = curve.Value(indexAbove);
            double valueBelow = curve.Value(indexBelow);

            double tvdAbove = getTvdForIndex(curve, tvdCurve, indexAbove);
            double tvdBelow = getTvdForIndex(curve, tvdCurve, indexBelow);

            // Linear in TVD between the two anchors. Example: values 10 and 20 at TVD 1000 and
            // 1010 give slope 1, so TVD 1004 gets 14. Equal anchor TVDs give no slope, so rows at
            // that TVD take the value above.
            double slope = tvdBelow == tvdAbove ? 0 : (valueBelow - valueAbove) / (tvdBelow - tvdAbove);
            for (int i = topIndex; i <= bottomIndex; i++)
            {
                double tvd = getTvdForIndex(curve, tvdCurve, i); 
               
                // Anchors may lie on either side of the filled rows, so this also extends the line
                // past them.
                double interpValue = valueAbove + slope * (tvd - tvdAbove);
                curve.SetValue(interpValue, i);
            }
        }

        // TVD CurveSet caching
        Dictionary<int, double> _tvdCache = new Dictionary<int, double>();
        ICurveSet _tvdCacheCurveSet;

        /// <summary>
        /// Call between curves or CurveSets so cached TVDs keyed only by index are not reused for
        /// another depth curve.
        /// </summary>
        public void ClearTVDCache()
        {
            _tvdCache.Clear();
            _tvdCacheCurveSet = null;
        }

    }
}
