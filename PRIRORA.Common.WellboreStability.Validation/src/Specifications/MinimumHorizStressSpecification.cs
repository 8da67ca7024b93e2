/*
 * Checks a minimum horizontal stress given in psi. PressureGradientSpecification first converts it
 * to ppg using the depth, then applies the standard range of 4 to 28 ppg or the extreme range of 2
 * to 40 ppg. For example, 4680 psi at 10000 ft gives 0.468 psi/ft, which divided by 0.0519480519
 * is ≈ 9.0 ppg and lies within the standard range. A zero depth always fails.
 */
namespace PRIRORA.Common.WellboreStability.Validation.Specifications
{
    /// <summary>
    /// rules for minimum horizontal stress in ppg. 
    /// </summary>
    public class MinimumHorizStressSpecification : PressureGradientSpecification
    {
        private const double minStandardShminPpg = 4.0;
        private const double maxStandardShminPpg = 14.0 * 2;

        private const double minExtremeShminPpg = 2.0;
        private const double maxExtremeShminPpg = 40.0;

        public MinimumHorizStressSpecification(ValidationType validationType, double depth) : base(validationType, depth)
        {
        }

        protected override string ValueName
        {
            get { return "Min horiz stress (ppg)"; }
        }

        protected override double MinimumNormalValue
        {
            get { return minStandardShminPpg; }
        }

        public override double MinimumExtremeValue
        {
            get { return minExtremeShminPpg; }
        }

        protected override double MaximumNormalValue
        {
            get { return maxStandardShminPpg; }
        }

        public override double MaximumExtremeValue
        {
            get { return maxExtremeShminPpg; }
        }
    }
}
