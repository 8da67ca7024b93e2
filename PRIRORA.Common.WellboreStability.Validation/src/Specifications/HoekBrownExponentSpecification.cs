/*
 * Checks the Hoek–Brown exponent. The standard range is very narrow, 0.5 to 0.505, and the extreme
 * range is 0.5 to 0.7. For example, 0.51 fails a Standard check but passes an Extreme one.
 * Anything below 0.5 fails in both modes because the two minimums are equal.
 */
namespace PRIRORA.Common.WellboreStability.Validation.Specifications
{
    /// <summary>
    /// rules for hoek brown exponent. 
    /// </summary>
    public class HoekBrownExponentSpecification : ValueSpecification
    {
        private const double minStandardHoekBrownExponent = 0.5;
        private const double maxStandardHoekBrownExponent = 0.505;

        private const double minExtremeHoekBrownExponent = 0.5;
        private const double maxExtremeHoekBrownExponent = 0.7;

        public HoekBrownExponentSpecification(ValidationType validationType): base(validationType)
        {
        }

        protected override string ValueName
        {
            get { return "Hoek Brown Exponent (a)"; }
        }

        protected override double MinimumNormalValue
        {
            get { return minStandardHoekBrownExponent; }
        }

        public override double MinimumExtremeValue
        {
            get { return minExtremeHoekBrownExponent; }
        }

        protected override double MaximumNormalValue
        {
            get { return maxStandardHoekBrownExponent; }
        }

        public override double MaximumExtremeValue
        {
            get { return maxExtremeHoekBrownExponent; }
        }
    }
}
