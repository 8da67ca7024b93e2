namespace PRIRORA.Common.Geomechanics.Data.PorePressureData
{
    /// <summary>
    /// The Temperature Gradient Resistivities correction (local minimum and geopressured zones) data.
    /// </summary>
    public class ResistivityCorrectionData
    {
        /// <summary>
        /// Gets or sets a value indicating whether the corrections are applied.
        /// </summary>
        public bool EnableCorrection { get; set; }

        /// <summary>
        /// Gets or sets the depth corrected temperature F.
        /// </summary>
        public double TemperatureF { get; set; }

        /// <summary>
        /// Gets or sets the reference temperature for computing the correction.
        /// </summary>
        public double ReferenceTemperatureF { get; set; }

        /// <summary>
        /// Gets or sets the correction constant
        /// </summary>
        public double CorrectionConstant { get; set; }
    }
}
