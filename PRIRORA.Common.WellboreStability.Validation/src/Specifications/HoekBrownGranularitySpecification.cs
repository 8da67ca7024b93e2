/*
 * Checks the Hoek–Brown granularity value. The standard range is 6 to 17 and the extreme range is
 * 0 to 25. For example, 3 fails a Standard check but passes an Extreme one, and 30 fails both. The
 * base class selects the range and applies inclusive bounds.
 */
namespace PRIRORA.Common.WellboreStability.Validation.Specifications
{
    /// <summary>
    /// rules for hoek brown Granularity. 
    /// </summary>
    public class HoekBrownGranularitySpecification : ValueSpecification
    {
        private const double minStandardHoekBrownGranularity = 6.0;
        private const double maxStandardHoekBrownGranularity = 17.0;

        private const double minExtremeHoekBrownGranularity = 0.0d;
        private const double maxExtremeHoekBrownGranularity = 25.0d;

        public HoekBrownGranularitySpecification(ValidationType validationType) : base(validationType)
        {
        }

        protected override string ValueName
        {
            get { return "Granularity (mb)"; }
        }

        protected override double MinimumNormalValue
        {
            get { return minStandardHoekBrownGranularity; }
        }

        public override double MinimumExtremeValue
        {
            get { return minExtremeHoekBrownGranularity; }
        }

        protected override double MaximumNormalValue
        {
            get { return maxStandardHoekBrownGranularity; }
        }

        public override double MaximumExtremeValue
        {
            get { return maxExtremeHoekBrownGranularity; }
        }
    }
}
