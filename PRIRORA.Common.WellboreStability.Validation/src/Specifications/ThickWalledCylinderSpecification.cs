/*
 * Checks a thick-walled-cylinder value against 0 up to double.MaxValue in both modes. In practice,
 * the base check rejects only negative values, NaN and positive infinity, which is larger than
 * double.MaxValue. Because the two ranges are the same, Standard and Extreme modes give the same
 * result. Failure texts use the short name "TWC".
 */
namespace PRIRORA.Common.WellboreStability.Validation.Specifications
{
    /// <summary>
    /// rules for thick walled cylinder (psi). 
    /// </summary>
    public class ThickWalledCylinderSpecification : ValueSpecification
    {
        private const string _valueName = "TWC";
        private const double minStandardTWCpsi = 0.0d;
        /// <summary>
        /// Positive infinity exceeds this bound and so fails the check.
        /// </summary>
        private const double maxStandardTWCpsi = double.MaxValue;

        private const double minExtremeTWCpsi = 0.0d;
        private const double maxExtremeTWCpsi = double.MaxValue;

        public ThickWalledCylinderSpecification(ValidationType validationType) : base(validationType)
        {
        }

        protected override string ValueName
        {
            get { return _valueName; }
        }

        protected override double MinimumNormalValue
        {
            get 
            {
                return minStandardTWCpsi;
            }
        }

        public override double MinimumExtremeValue
        {
            get 
            {
                return minExtremeTWCpsi;
            }
        }

        protected override double MaximumNormalValue
        {
            get 
            {
                return maxStandardTWCpsi;
            }
        }

        public override double MaximumExtremeValue
        {
            get 
            {
                return maxExtremeTWCpsi;
            }
        }
    }
}
