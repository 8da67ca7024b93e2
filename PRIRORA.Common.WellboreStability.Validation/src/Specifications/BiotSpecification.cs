/*
 * Checks a Biot constant, with a standard range of 0.4 to 1.0 and an extreme range of 0.0 to 1.0.
 * The base class chooses the range from the validation type and applies inclusive bounds. For
 * example, 0.2 fails a Standard check but passes an Extreme one, and 1.1 fails both.
 */
namespace PRIRORA.Common.WellboreStability.Validation.Specifications
{
    /// <summary>
    /// rules for biot. 
    /// </summary>
    public class BiotSpecification : ValueSpecification 
    {
        private const double minStandardBiotConstant = 0.4;
        private const double maxStandardBiotConstant = 1.0;
        
        private const double minExtremeBiotConstant = 0.0d;
        private const double maxExtremeBiotConstant = 1.0d;

        public BiotSpecification(ValidationType validationType) : base(validationType)
        {
        }

        protected override string ValueName
        {
            get { return "Biot constant"; }
        }

        protected override double MinimumNormalValue
        {
            get { return minStandardBiotConstant; }
        }

        public override double MinimumExtremeValue
        {
            get { return minExtremeBiotConstant; }
        }

        protected override double MaximumNormalValue
        {
            get { return maxStandardBiotConstant; }
        }

        public override double MaximumExtremeValue
        {
            get { return maxExtremeBiotConstant; }
        }
    }
}
