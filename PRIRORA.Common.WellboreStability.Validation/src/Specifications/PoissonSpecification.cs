/*
 * Checks a Poisson ratio, with a standard range of 0.1 to 0.5 and an extreme range of 0.0 to 0.5.
 * For example, 0.05 fails a Standard check but passes an Extreme one, and 0.6 fails both. The base
 * class selects the range from the validation type.
 */
namespace PRIRORA.Common.WellboreStability.Validation.Specifications
{
    /// <summary>
    /// rules for poisson. 
    /// </summary>
    public class PoissonSpecification : ValueSpecification 
    {
        private const double minStandardPoissonRatio = 0.1;
        private const double maxStandardPoissonRatio = 0.5;
        
        private const double minExtremePoissonRatio = 0.0d;
        private const double maxExtremePoissonRatio = 0.5d;

        public PoissonSpecification(ValidationType validationType) : base(validationType)
        {
        }

        protected override string ValueName
        {
            get { return "Poisson ratio"; }
        }

        protected override double MinimumNormalValue
        {
            get { return minStandardPoissonRatio; }
        }

        public override double MinimumExtremeValue
        {
            get { return minExtremePoissonRatio; }
        }

        protected override double MaximumNormalValue
        {
            get { return maxStandardPoissonRatio; }
        }

        public override double MaximumExtremeValue
        {
            get { return maxExtremePoissonRatio; }
        }
    }
}
