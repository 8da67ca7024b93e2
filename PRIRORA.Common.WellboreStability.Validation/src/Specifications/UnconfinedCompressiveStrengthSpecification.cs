/*
 * Checks an unconfined compressive strength. The constants are named in psi, with a standard range
 * of 100 to 10000 and an extreme range of 0 to 40000. For example, 50 fails a Standard check but
 * passes an Extreme one, and 45000 fails both. The base class applies inclusive bounds chosen by
 * validation type.
 */
namespace PRIRORA.Common.WellboreStability.Validation.Specifications
{
    /// <summary>
    /// rules for unconfined compressive strength. 
    /// </summary>
    public class UnconfinedCompressiveStrengthSpecification : ValueSpecification
    {
        private const double minStandardUCSpsi = 100.0;
        private const double maxStandardUCSpsi = 10000.0;

        private const double minExtremeUCSpsi = 0.0d;
        private const double maxExtremeUCSpsi = 40000.0d;

        public UnconfinedCompressiveStrengthSpecification(ValidationType validationType) : base(validationType)
        {
        }

        protected override string ValueName
        {
            get { return "UCS"; }
        }

        protected override double MinimumNormalValue
        {
            get { return minStandardUCSpsi; }
        }

        public override double MinimumExtremeValue
        {
            get { return minExtremeUCSpsi; }
        }

        protected override double MaximumNormalValue
        {
            get { return maxStandardUCSpsi; }
        }

        public override double MaximumExtremeValue
        {
            get { return maxExtremeUCSpsi; }
        }
    }
}
