namespace PRIRORA.Common.Geomechanics.Data.CalculationModels
{
    /// <summary>
    /// Container class for the user parameters for the Bowers model.
    /// </summary>
    public class BowersParameters
    {
        /// <summary>
        /// Gets or sets a value for A
        /// </summary>
        public double A { get; set; }

        /// <summary>
        /// Gets or sets a value for B
        /// </summary>
        public double B { get; set; }

        /// <summary>
        /// Gets or sets a value for U
        /// </summary>
        public double U { get; set; }
    }
}
