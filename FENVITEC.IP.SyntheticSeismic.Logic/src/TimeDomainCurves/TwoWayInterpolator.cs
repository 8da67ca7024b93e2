/*
 * Converts values in both directions along one set of X/Y pairs, using a LinearInterpolator for
 * each direction and two dictionaries that cache exact answers. The caches start with the raw
 * pairs. Every interpolated lookup is stored in both caches, so a value converted one way converts
 * back to exactly the value it came from.
 */
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.SyntheticSeismic.Logic.Interpolation;
using System;
using System.Linq;
using System.Collections.Generic;

namespace FENVITEC.IP.SyntheticSeismic.Logic.TimeDomainCurves
{
    public class TwoWayInterpolator : ITwoWayInterpolator
    {
        private readonly Dictionary<double, double> interpolatedYIndexedByX;

        private readonly Dictionary<double, double> interpolatedXIndexedByY;

        private readonly IInterpolator interpolateYFromX;

        private readonly IInterpolator interpolateXFromY;

        public TwoWayInterpolator( XYPair[] rawPairs )
        {
            if( rawPairs == null)
                throw new ArgumentException( "The supplied data must not be null" );

            if ( rawPairs.Length < 2 )
                throw new ArgumentException("The supplied data must contain at least two depths");

            interpolateYFromX = new LinearInterpolator( rawPairs );

            // The reverse interpolator needs one X per Y, so pairs with a repeated Y keep only the
            // first X; in the swapped pairs, Y becomes X and X becomes Y.
            XYPair[] pairsIndexedByY = rawPairs.GroupBy( pair => pair.Y )
                                                        .Select( group => new XYPair( group.Key, group.First().X ) ).ToArray();

            interpolateXFromY = new LinearInterpolator( pairsIndexedByY );

            // Duplicate X values in rawPairs make ToDictionary throw.
            interpolatedYIndexedByX = rawPairs.ToDictionary( pair => pair.X, pair => pair.Y );

            interpolatedXIndexedByY = pairsIndexedByY.ToDictionary( pair => pair.X, pair => pair.Y );

            // The bounds come from the first and last pairs rather than a scan, so they are true
            // minima and maxima only when rawPairs ascends in both X and Y.
            MinX = rawPairs[ 0 ].X;
            MinY = rawPairs[ 0 ].Y;
            MaxX = rawPairs[ rawPairs.Length - 1 ].X;
            MaxY = rawPairs[rawPairs.Length - 1].Y;
        }

        public double GetYFromX( double x )
        {
            return GetInterpolatedValueFromDictionaries( interpolatedYIndexedByX, interpolatedXIndexedByY, interpolateYFromX, x );
        }

        public double GetXFromY( double y )
        {
            return GetInterpolatedValueFromDictionaries( interpolatedXIndexedByY, interpolatedYIndexedByX, interpolateXFromY, y);
        }

        private double GetInterpolatedValueFromDictionaries( Dictionary<double,double> interpolatedValues, Dictionary<double, double> inverseInterpolatedValues, IInterpolator interpolator, double x )
        {
            if ( !interpolatedValues.ContainsKey( x ) )
            {
                var interpolatedValue = interpolator.InterpolateYAtX( new double[] { x }, false );

                // A result with other than one pair is read as an out-of-range request and turned
                // into an exception.
                if ( interpolatedValue.Length != 1 )
                    throw new ArgumentException( $"The key supplied ({x}) is outside the range of values, and cannot be interpolated.");

                double interpolateValue = interpolatedValue[ 0 ].Y;

                interpolatedValues[ x ] = interpolateValue;
                
                // Recording the inverse lets a later reverse lookup return x exactly: if
                // GetYFromX(1500) gives 1.25, GetXFromY(1.25) then returns 1500 from the cache.
                // The indexer overwrites any existing entry instead of throwing.
                inverseInterpolatedValues[interpolateValue] = x;

                return interpolateValue;
            }

            return interpolatedValues[ x ];
        }

        public double MinX { get; private set; }

        public double MaxX { get; private set; }

        public double MinY { get; private set; }

        public double MaxY { get; private set; }
    }
}
