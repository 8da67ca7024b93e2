namespace PRIRORA.Common.WellboreStability.Validation.Specifications
{
    /// <summary>
    /// Units conversion and rules for pressure gradient
    /// </summary>
    public abstract class PressureGradientSpecification : ValueSpecification
    {
        /// <summary>
        /// Divide psi/ft by this to get ppg. It equals 1/19.25, so 5000 psi at 10000 ft gives 0.5
        /// psi/ft, which is 9.625 ppg.
        /// </summary>
        private const double psiPerFtInOnePpg = 0.0519480519;
        /// <summary>
        /// Depth in ft, set at construction. All conversions in this instance use this one depth.
        /// </summary>
        protected double _depth;

        public PressureGradientSpecification(ValidationType validationType, double depthFt) : base(validationType)
        {
            _depth = depthFt;
        }

        /// <summary>
        /// Converts pressure in psi to pressure gradient in ppg
        /// </summary>
        /// <param name="pressurePsi">Pressure in psi</param>
        /// <param name="depthFt">Depth in ft</param>
        /// <returns>Pressure gradient in ppg</returns>
        private double ConvertPsiToPpg(double pressurePsi, double depthFt)
        {
            double m1 = pressurePsi / depthFt;
            double gradientPpg = m1 / psiPerFtInOnePpg;

            return gradientPpg;
        }

        /// <summary>
        /// Overriden to include validation rules for pressure gradients
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public override bool IsSatisfiedBy(double entity)
        {
            // A zero depth would divide by zero, so it fails at once. Reason is not set, so it
            // keeps its previous text.
            if (_depth == 0.0d)
            {
                return false;
            }
            // Subclass limits are in ppg, so the psi input is converted before the base range
            // check.
            double gradientPpg = ConvertPsiToPpg(entity, _depth);
            return base.IsSatisfiedBy(gradientPpg);
        }
    }
}
