namespace FENVITEC.IP.SyntheticSeismic.Data
{
    /// <summary>
    /// Captures the P-Wave Velocity (Vp), S-Wave Velocity (Vs), and Rho (Density) values at a known depth.
    /// </summary>
    public struct RockProperties
    {
        /// <summary>
        /// No units or ranges are enforced here. DeltaRockProperties rejects pairs whose values sum
        /// to zero.
        /// </summary>
        public readonly double Vp;
        public readonly double Vs;
        public readonly double Rho;

        public RockProperties( double vp, double vs, double rho )
        {
            Vp = vp;
            Vs = vs;
            Rho = rho;
        }
    }
}
