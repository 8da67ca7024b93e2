namespace FENVITEC.IP.SyntheticSeismic.Data
{
    /// <summary>
    /// Struct to capture a Depth in Metres, and OneWay Time in Seconds
    /// </summary>
    public struct DepthTimePair
    {
        /// <summary>
        /// Depth is in metres and time is one-way time in seconds. Convert two-way time before
        /// storing it here.
        /// </summary>
        public readonly double DepthInMetres;
        public readonly double OneWayTimeInSeconds;

        public DepthTimePair( double depthInMetres, double oneWayTimeInSeconds )
        {
            DepthInMetres = depthInMetres;
            OneWayTimeInSeconds = oneWayTimeInSeconds;
        }
    }
}
