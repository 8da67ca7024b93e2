using System;

namespace FENVITEC.IP.SyntheticSeismic.Data.TimeDomainCurves
{
    /// <summary>
    /// Stores values for multiple curves with respect to regularly-increasing time
    /// </summary>
    public class TimeDomainCurveCollection : ITimeDomainCurveCollection
    {
        /// <summary>
        /// time top of the curves, in seconds
        /// </summary>
        public double TopTimeInSeconds
        {
            get;
            private set;
        }

        /// <summary>
        /// time increment for the curve, in seconds
        /// </summary>
        public double TimeIncrementInSeconds
        {
            get;
            private set;
        }

        /// <summary>
        /// The curve data. 
        /// The first dimension of the array is the curve index.
        /// The second dimension of the array is the time index.
        /// </summary>
        private double[,] valuesByCurveAndTime;

        /// <summary>
        /// The sample at time index i lies at topTimeInSeconds + i * timeIncrementInSeconds. For
        /// example, top 0.5 s with increment 0.002 s puts index 10 at 0.52 s.
        /// </summary>
        public TimeDomainCurveCollection( double topTimeInSeconds, double timeIncrementInSeconds, double[,] valuesByCurveAndTime )
        {
            // A zero or negative increment would break the rule that time rises with the index.
            if ( timeIncrementInSeconds <= 0 )
            {
                throw new ArgumentException( "Time increment must be positive" );
            }
            if ( valuesByCurveAndTime == null )
            {
                throw new ArgumentNullException( "Curve data supplied must not be null" );
            }

            TopTimeInSeconds = topTimeInSeconds;
            TimeIncrementInSeconds = timeIncrementInSeconds;

            // The array is kept as passed, so later changes to it by the caller show through here.
            this.valuesByCurveAndTime = valuesByCurveAndTime;
        }

        /// <summary>
        /// The number of curves
        /// </summary>
        public int CurveIndexCount
        {
            get
            {
                // GetUpperBound + 1 is the length of that dimension. A [3,100] array gives 3
                // curves.
                return valuesByCurveAndTime.GetUpperBound( 0 ) + 1;
            }
        }

        /// <summary>
        /// The number of time indices in each curve - all curves must have the same number of values
        /// </summary>
        public int TimeIndexCount
        {
            get
            {
                // In a [3,100] array this is 100, and every curve shares it because the array is
                // rectangular.
                return valuesByCurveAndTime.GetUpperBound( 1 ) + 1;
            }
        }

        /// <summary>
        /// Interface-based method to return a value given curve and time indices
        /// </summary>
        /// <param name="curveIndex">the zero-based index of the curve with the desired value</param>
        /// <param name="timeIndex">the zero-based index of the time with the desired value</param>
        /// <returns>the value of the given curve at the given time</returns>
        public double GetValue( int curveIndex, int timeIndex )
        {
            // Indices outside the array throw IndexOutOfRangeException. There is no zero fill as
            // in ArrayBasedConvolvable.
            return valuesByCurveAndTime[curveIndex, timeIndex];
        }
    }
}
