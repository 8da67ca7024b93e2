namespace FENVITEC.IP.SyntheticSeismic.Data.TimeDomainCurves
{
    /// <summary>
    /// Describes a collection of curve values, with respect to a regularly-increasing time index
    /// </summary>
    public interface ITimeDomainCurveCollection
    {
        /// <summary>
        /// time corresponding to time index 0, in seconds
        /// </summary>
        double TopTimeInSeconds { get; }

        /// <summary>
        /// time increment, in seconds
        /// </summary>
        double TimeIncrementInSeconds { get; }

        /// <summary>
        /// The number of curves
        /// </summary>
        int CurveIndexCount { get; }

        /// <summary>
        /// The number of time indices in each curve - all curves must have the same number of values
        /// </summary>
        int TimeIndexCount { get; }

        /// <summary>
        /// Get the value of a given curve at a given index
        /// </summary>
        /// <param name="curveIndex">Curve index of the curve</param>
        /// <param name="timeIndex">Time index within the curve</param>
        /// <returns>The curve of the given curve at the requested time index</returns>
        double GetValue( int curveIndex, int timeIndex );
    }
}
