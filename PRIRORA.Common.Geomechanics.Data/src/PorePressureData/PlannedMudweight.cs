namespace PRIRORA.Common.Geomechanics.Data.PorePressureData
{
    /// <summary>
    /// Container for the planned mudweight for plotting purposes
    /// </summary>
    public class PlannedMudweight
    {
        /// <summary>
        /// Gets or sets a value indicating whether the mw is enabled.
        /// </summary>
        public bool Enable { get; set; }

        /// <summary>
        /// Gets or sets the input psi.
        /// </summary>
        public double InputPsi { get; set; }

        /// <summary>
        /// Gets or sets the mudweight psi/ft.
        /// </summary>
        public double OutputPsiPerFt { get; set; }
    }
}
