/*
 * Checks the Hoek–Brown disturbance value. The standard range is 0.8 to 1.0 and the extreme range
 * is 0.0 to 1.0. For example, 0.5 fails a Standard check but passes an Extreme one; the base class
 * picks the range from the validation type.
 */
namespace PRIRORA.Common.WellboreStability.Validation.Specifications
{
    /// <summary>
    /// rules for hoek brown disturbance. 
    /// </summary>
    public class HoekBrownDisturbanceSpecification : ValueSpecification 
    {
        private const double minStandardHoekBrownS = 0.8;
        private const double maxStandardHoekBrownS = 1.0;
        
        private const double minExtremeHoekBrownS = 0.0d;
        private const double maxExtremeHoekBrownS = 1.0d;

        public HoekBrownDisturbanceSpecification(ValidationType validationType) : base(validationType)
        {
        }

        protected override string ValueName
        {
            get { return "Disturbance (s)"; }
        }

        protected override double MinimumNormalValue
        {
            get { return minStandardHoekBrownS; }
        }

        public override double MinimumExtremeValue
        {
            get { return minExtremeHoekBrownS; }
        }

        protected override double MaximumNormalValue
        {
            get { return maxStandardHoekBrownS; }
        }

        public override double MaximumExtremeValue
        {
            get { return maxExtremeHoekBrownS; }
        }
    }
}
