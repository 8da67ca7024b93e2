/*
 * Resamples depth curves onto a shared, evenly spaced time axis and maps time-sampled amplitudes
 * back to depth, with the injected two-way interpolator doing every depth/time conversion (its X
 * is depth in metres, its Y is time in seconds). ToTimeDomain finds the depth span common to all
 * curves and the interpolator, converts the ends of that span to time, and steps through the time
 * span. It turns each sample time back into a depth and has the curve interpolator read every
 * curve there. ToDepthDomain builds time/amplitude pairs from each convolvable and converts the
 * times that fall inside the interpolator's time range to depth.
 */
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.SyntheticSeismic.Data.Convolution;
using FENVITEC.IP.SyntheticSeismic.Data.TimeDomainCurves;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENVITEC.IP.SyntheticSeismic.Logic.TimeDomainCurves
{
    public class ConvertCurvesToTimeDomain
    {
        #region Private Fields
        private readonly ITwoWayInterpolator depthInMetresTimeInSecondsInterpolator;
        private readonly ICurveValueInterpolator curveInterpolator;
        #endregion

        #region Constructors

        public ConvertCurvesToTimeDomain( ITwoWayInterpolator depthInMetresTimeInSecondsInterpolator, ICurveValueInterpolator curveInterpolator )
        {
            if( depthInMetresTimeInSecondsInterpolator == null )
                throw new ArgumentNullException( "depth/time two way interpolator must not be null" );
            if( curveInterpolator == null )
                throw new ArgumentNullException( "curve value interpolator must not be null" );

            this.depthInMetresTimeInSecondsInterpolator = depthInMetresTimeInSecondsInterpolator;
            this.curveInterpolator = curveInterpolator;
        }

        #endregion

        #region API

        public ITimeDomainCurveCollection ToTimeDomain( double timeIncrementInSeconds, params XYPair[][] depthCurvesInMetres )
        {
            if( depthCurvesInMetres == null )
                throw new ArgumentNullException( "Must supply a non-null curves array" );

            if( timeIncrementInSeconds <= 0 )
                throw new ArgumentNullException( "sample rate must not be zero or negative" );

            // With no curves, an empty 0x0 matrix is returned with start time 0 and increment 1.
            if( depthCurvesInMetres.Length == 0 )
                return new TimeDomainCurveCollection( 0, 1, new double[ 0, 0 ] );

            double shallowestTopDepthInMetres       = depthInMetresTimeInSecondsInterpolator.MinX;
            double deepestBottomDepthInMetres       = depthInMetresTimeInSecondsInterpolator.MaxX;

            // The common span runs from the deepest curve top to the shallowest curve bottom,
            // clipped to the interpolator's depth range: curves over 100-900 m and 250-700 m with
            // an interpolator over 300-800 m give 300-700 m.
            double deepestTopDepthInMetres          = Math.Max( depthCurvesInMetres.Max( curve => curve.Min( xy => xy.X ) ), shallowestTopDepthInMetres );
            double shallowestBottomDepthInMetres    = Math.Min( depthCurvesInMetres.Min( curve => curve.Max( xy => xy.X ) ), deepestBottomDepthInMetres );

            // Equal ends throw too, so the span always has positive length.
            if ( deepestTopDepthInMetres >= shallowestBottomDepthInMetres )
                throw new ArgumentException( "The curves supplied have no common depth region, with themselves or the two way interpolator, so cannot be converted as a set." );

            double deepestTopDepthInSeconds = GetTimeInSecondsFromDepthInMetres( deepestTopDepthInMetres );
            double shallowestBottomDepthInSeconds = GetTimeInSecondsFromDepthInMetres( shallowestBottomDepthInMetres );

            // The +1 counts the top sample, and Floor keeps the last sample at or before the
            // bottom time: 1.0 s to 1.5 s at 0.2 s gives floor(2.5) + 1 = 3 samples, at 1.0, 1.2
            // and 1.4 s.
            int numberOfSamples = ( int )Math.Floor( ( shallowestBottomDepthInSeconds - deepestTopDepthInSeconds ) / timeIncrementInSeconds ) + 1;

            var timeIndicesInTimeDomain = GetIndicesFromExtension
                                        .GetIndicesUpTo( numberOfSamples )
                                        .Select( timeIndex => deepestTopDepthInSeconds + ( timeIndex * timeIncrementInSeconds ) );

            // Depths are clamped to the common span, so no curve is read outside its own extent
            // even if converting a time back yields a depth just past either end.
            var timeValuesMappedToDepthValues = timeIndicesInTimeDomain
                                              .Select( time => GetDepthInMetresFromTimeInSeconds( time, deepestTopDepthInMetres, shallowestBottomDepthInMetres ) )
                                              .ToArray();

            double[,] timeDomainCurvesMatrix = new double[ depthCurvesInMetres.Length, numberOfSamples ];

            for( int curveIndex = 0; curveIndex < depthCurvesInMetres.Length; curveIndex++ )
            {
                // Every curve is read at the same depths, so each column holds one time across all
                // rows.
                var curveInterpolated = curveInterpolator.Interpolate( depthCurvesInMetres[ curveIndex ], timeValuesMappedToDepthValues );

                for( int timeIndex = 0; timeIndex < numberOfSamples; timeIndex++ )
                {
                    timeDomainCurvesMatrix[ curveIndex, timeIndex ] = curveInterpolated[ timeIndex ];
                }
            }

            return new TimeDomainCurveCollection( deepestTopDepthInSeconds, timeIncrementInSeconds, timeDomainCurvesMatrix );
        }

        /// <summary>
        /// Returns one depth curve per convolvable, in input order; samples whose time lies outside
        /// the interpolator's time range are dropped, so a curve can be shorter than its source.
        /// </summary>
        public XYPair[][] ToDepthDomain( double topTimeInSeconds, double timeIncrementInSeconds, IConvolvable[] iConvolvables )
        {
            if( iConvolvables == null )
                throw new ArgumentNullException( "Must supply a non-null iConvolvable collection" );

            var curvesInTimeInSeconds = ConvertIConvolvablesToTimeDomainCurve( topTimeInSeconds, timeIncrementInSeconds, iConvolvables ).ToArray();

            return ToDepthDomain( curvesInTimeInSeconds );
        }

        private IEnumerable<XYPair[]> ConvertIConvolvablesToTimeDomainCurve( double topTimeInSeconds, double timeIncrementInSeconds, IEnumerable<IConvolvable> iConvolvables )
        {
            // Lazy: each point's X is topTime + index * increment (0.5 s, 0.004 s and index 10
            // give 0.54 s) and its Y is the amplitude at that index; the caller's ToArray
            // evaluates it once.
            return iConvolvables.Select( conv => GetIndicesFromExtension.GetIndices( conv )
                                                .Select( index => new XYPair( topTimeInSeconds + ( index * timeIncrementInSeconds ), conv.GetAmplitude( index ) ) ).ToArray() );

        }

        #endregion

        #region Private Methods

        private XYPair[][] ToDepthDomain( XYPair[][] inputCurvesInTimeInSeconds )
        {
            if( inputCurvesInTimeInSeconds == null )
                throw new ArgumentNullException( "Must supply a non-null curves collection" );

            List<XYPair[]> curvesConvertedToDepth = new List<XYPair[]>();

            foreach( var curve in inputCurvesInTimeInSeconds )
            {
                // Depths here are not clamped; the inclusive time-range filter is what keeps
                // GetXFromY within the interpolator's data.
                var curveInDepthDomain = curve.Where( xy => IsInterpolatableTime( xy.X ) )
                                              .Select( xy => new XYPair( GetDepthInMetresFromTimeInSeconds( xy.X ), xy.Y ) ).ToArray();

                curvesConvertedToDepth.Add( curveInDepthDomain );
            }

            return curvesConvertedToDepth.ToArray();
        }

        #endregion

        #region Helpers

        private bool IsInterpolatableDepth( double depthInMetres ) => depthInMetresTimeInSecondsInterpolator.MaxX >= depthInMetres && depthInMetresTimeInSecondsInterpolator.MinX <= depthInMetres;

        private bool IsInterpolatableTime( double timeInSeconds) =>  depthInMetresTimeInSecondsInterpolator.MaxY >= timeInSeconds && depthInMetresTimeInSecondsInterpolator.MinY <= timeInSeconds;

        private double GetTimeInSecondsFromDepthInMetres( double depthInMetres ) => depthInMetresTimeInSecondsInterpolator.GetYFromX( depthInMetres );

        /// <summary>
        /// The converted depth is capped at maxDepth, then raised to at least minDepth.
        /// </summary>
        private double GetDepthInMetresFromTimeInSeconds( double timeInSeconds, double minDepth, double maxDepth ) => Math.Max( minDepth, Math.Min( depthInMetresTimeInSecondsInterpolator.GetXFromY( timeInSeconds ), maxDepth ) );

        private double GetDepthInMetresFromTimeInSeconds( double timeInSeconds ) => depthInMetresTimeInSecondsInterpolator.GetXFromY( timeInSeconds );

        #endregion
    }
}
