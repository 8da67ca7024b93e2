namespace FENVITEC.IP.SyntheticSeismic.Data
{
    /// <summary>
    /// Struct to capture a Depth (X) and Time (Y)
    /// </summary>
    public struct XYPair
    {
        public readonly double X;
        /// <summary>
        /// X is readonly but Y is not, so Y can be adjusted in place.
        /// </summary>
        public double Y;

        public XYPair( double x, double y )
        {
            X = x;
            Y = y;
        }
    }
}
