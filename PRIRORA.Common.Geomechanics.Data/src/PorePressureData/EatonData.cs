namespace PRIRORA.Common.Geomechanics.Data.PorePressureData
{
    /// <summary>
    /// The data container for the Eaton exponent.
    /// </summary>
    public class EatonData
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public EatonData()
        {
            // Every result set starts as its own ModelResults with NaN pressure and gradient and
            // Unknown status. An uncomputed source therefore reads as NaN, not 0. The exponents
            // start at 0 and the Calculate flags start false.
            ResistivityResults = new ModelResults();
            SonicResults = new ModelResults();
            DExpResults = new ModelResults();
            VelocityResults = new ModelResults();
        }

        /// <summary>
        /// Boolean indicating compaction from resitivity
        /// </summary>
        public bool CalculateFromResistivity { get; set; }

        /// <summary>
        /// Model results, pore pressure and gradient.
        /// </summary>
        public ModelResults ResistivityResults { get; set; }

        /// <summary>
        /// Gets or sets the resistivity Eaton exponent.
        /// </summary>
        public double ExponentResistivity { get; set; }

        /// <summary>
        /// Boolean indicating compaction from sonic
        /// </summary>
        public bool CalculateFromSonic { get; set; }

        /// <summary>
        /// Model results, pore pressure and gradient.
        /// </summary>
        public ModelResults SonicResults { get; set; }

        /// <summary>
        /// Gets or sets the sonic Eaton exponent.
        /// </summary>
        public double ExponentSonic { get; set; }

        /// <summary>
        /// Boolean indicating compaction from D Exponent
        /// </summary>
        public bool CalculateFromDExponent { get; set; }

        /// <summary>
        /// Model results, pore pressure and gradient.
        /// </summary>
        public ModelResults DExpResults { get; set; }

        /// <summary>
        /// Gets or sets the drilling exponent Eaton exponent.
        /// </summary>
        public double ExponentDExp { get; set; }

        /// <summary>
        /// Boolean indicating compaction from velocity
        /// </summary>
        public bool CalculateFromVelocity { get; set; }

        /// <summary>
        /// Model results, pore pressure and gradient.
        /// </summary>
        public ModelResults VelocityResults { get; set; }
        
        /// <summary>
        /// Gets or sets the seismic velocity Eaton exponent.
        /// </summary>
        public double ExponentVelocity { get; set; }
    }
}
