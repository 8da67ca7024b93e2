namespace PRIRORA.Common.Geomechanics.Data.PorePressureData
{
    /// <summary>
    /// The results for a model.
    /// </summary>
    public class ModelResults
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ModelResults(PorePressureInputStatus status)
        {
            // NaN marks a result that has not been computed. Any comparison with NaN is false, so
            // test it with double.IsNaN rather than == or <.
            PorePressurePsi = double.NaN;
            PorePressureGradientPsiPerFt = double.NaN;
            Status = status;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ModelResults()
            : this(PorePressureInputStatus.Unknown)
        {
        }

        /// <summary>
        /// Gets or sets the output pore pressure.
        /// </summary>
        public double PorePressureGradientPsiPerFt { get; set; }

        /// <summary>
        /// Gets or sets the output pore pressure.
        /// </summary>
        public double PorePressurePsi { get; set; }

        /// <summary>
        /// Gets pore pressure input status.
        /// </summary>
        public PorePressureInputStatus Status { get; set; }
    }
}
