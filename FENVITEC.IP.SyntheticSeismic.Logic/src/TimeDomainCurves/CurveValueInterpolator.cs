/*
 * Reads a curve's Y values at arbitrary X positions by first turning each requested X into a
 * fractional array index, then blending the two curve points around that index. InterpolateIndices
 * builds the X-to-index mapping with a LinearInterpolator over (X, position) pairs, and
 * GetCurveValueAtPseudoDomainIndex turns each fractional index into a value. Interpolate returns a
 * plain array, while InterpolateWithNulls keeps null requests as nulls in their original
 * positions.
 */
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.SyntheticSeismic.Logic.Interpolation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENVITEC.IP.SyntheticSeismic.Logic.TimeDomainCurves
{
    public class CurveValueInterpolator : ICurveValueInterpolator
    {
        public double[] Interpolate( XYPair[] curve, double[] domainValuesToInterpolateAt )
        {
            ValidateInputs( curve, domainValuesToInterpolateAt );

            // Results are ordered by requested value, not by input position, so element i matches
            // input i only when the requests are ascending.
            return InterpolateIndices( curve, domainValuesToInterpolateAt ).OrderBy( pair => pair.X ).Select( pair => pair.Y )
                                                                           .Select( pseudoDomainIndex => GetCurveValueAtPseudoDomainIndex( curve, pseudoDomainIndex ) ).ToArray();
        }

        public double?[] InterpolateWithNulls( XYPair[] curve, double?[] domainValuesToInterpolateAt )
        {
            ValidateInputs( curve, domainValuesToInterpolateAt );

            var validDomainValues = domainValuesToInterpolateAt.Where( domainVal => domainVal.HasValue ).Select( domainVal => domainVal.Value ).ToArray();

            // Keyed by requested value so each non-null input can find its index; if the same
            // value comes back twice, ToDictionary throws.
            var indicesByDomainValue = InterpolateIndices( curve, validDomainValues ).ToDictionary( pair => pair.X, pair => pair.Y );

            return domainValuesToInterpolateAt.Select( domainValue =>
        {
            // Nulls, and values the interpolator returned no index for, become null; the input's
            // length and order are kept.
            return ( domainValue != null && indicesByDomainValue.ContainsKey( domainValue.Value ) ) ?
                   ( double? )GetCurveValueAtPseudoDomainIndex( curve, indicesByDomainValue[ domainValue.Value ] ) : null;
        } ).ToArray();
        }

        private XYPair[] InterpolateIndices( XYPair[] curve, double[] domainValuesToInterpolateAt )
        {
            // Pairs each curve X with its array position: points at 100, 110 and 130 m become
            // (100,0), (110,1) and (130,2), so under linear interpolation 120 m maps to index 1.5.
            XYPair[] yValues = curve.GetIndices().Select(curveIndex => new XYPair(curve[curveIndex].X, curveIndex)).ToArray();

            LinearInterpolator yIndexInterpolator = new LinearInterpolator(yValues);

            return yIndexInterpolator.InterpolateYAtX(domainValuesToInterpolateAt, true);            
        }

        private static void EnsureAllDomainValuesAreInRange(IEnumerable<XYPair> curve, double[] domainValuesToInterpolateAt)
        {
            double minDomainVal = curve.Min(xy => xy.X);

            double maxDomainVal = curve.Max(xy => xy.X);

            double domainValsToInterpMin = domainValuesToInterpolateAt.Min();

            double domainValsToInterpMax = domainValuesToInterpolateAt.Max();

            if (domainValsToInterpMax > maxDomainVal || domainValsToInterpMin < minDomainVal)
                throw new ArgumentException("domain values to interpolate are outside the range of the supplied curve, and cannot be interpolated.");
        }

        /// <summary>
        /// Generic so the double[] and double?[] request arrays share one check; an empty request
        /// array is rejected.
        /// </summary>
        private static void ValidateInputs<T>( IEnumerable<XYPair> curve, T[] domainValuesToInterpolateAt )
        {
            if (domainValuesToInterpolateAt == null)
                throw new ArgumentNullException("domain values array must not be null");

            if (curve == null)
                throw new ArgumentNullException("curve must not be null");

            if (domainValuesToInterpolateAt.Length < 1)
                throw new ArgumentException("domain values array must contain at least one value");
        }

        private double GetCurveValueAtPseudoDomainIndex(XYPair[] curve, double pseudoDomainIndex)
        {
            int floorIndex = ( int )Math.Floor(pseudoDomainIndex);

            int ceilingIndex = ( int )Math.Ceiling(pseudoDomainIndex);

            // A whole-number index lands exactly on a curve point, and that point's Y is returned
            // unchanged.
            if (floorIndex == ceilingIndex)
                return curve[floorIndex].Y;

            double floorValue = curve[ floorIndex ].Y;
            double ceilingValue = curve[ ceilingIndex ].Y;

            // Ceiling and floor differ by one here, so the weights are the fractional parts: index
            // 2.25 gives 0.75 of curve[2].Y plus 0.25 of curve[3].Y.
            double distanceTotal = ceilingIndex - floorIndex;
            double distanceTofloor = pseudoDomainIndex - floorIndex;
            double distanceToceiling = ceilingIndex - pseudoDomainIndex;
            
            double proportionFloor = distanceToceiling / distanceTotal;
            double proportionCeiling = distanceTofloor / distanceTotal;

            return (floorValue * proportionFloor) + (ceilingValue * proportionCeiling);
        }
    }
}
