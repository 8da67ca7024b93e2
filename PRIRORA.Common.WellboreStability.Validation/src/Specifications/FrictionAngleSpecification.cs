/*
 * Checks a friction angle given in degrees, using 0 to 90 for both the standard and the extreme
 * range. Unlike CoefficientOfFrictionSpecification, the value is compared as an angle, with no
 * tangent taken. The base class applies inclusive bounds, so 0 and 90 pass and 90.5 fails. Because
 * the two ranges are the same, the result is identical in Standard and Extreme modes.
 */
namespace PRIRORA.Common.WellboreStability.Validation.Specifications
{
    /// <summary>
    /// rules for friction angle (deg). 
    /// </summary>
    public class FrictionAngleSpecification : ValueSpecification
    {
        /// <summary>
        /// Appears in failure texts, e.g. "Friction Angle is not within normal range 0 - 90".
        /// </summary>
        private const string _valueName = "Friction Angle";
        private const double minStandardFrictionAngleDeg = 0.0;
        private const double maxStandardFrictionAngleDeg = 90.0;

        private const double minExtremeFrictionAngleDeg = 0.0;
        private const double maxExtremeFrictionAngleDeg = 90.0;

        public FrictionAngleSpecification(ValidationType validationType) : base(validationType)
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
                return minStandardFrictionAngleDeg;
            }
        }

        public override double MinimumExtremeValue
        {
            get 
            {
                return minExtremeFrictionAngleDeg;
            }
        }

        protected override double MaximumNormalValue
        {
            get 
            {
                return maxStandardFrictionAngleDeg;
            }
        }

        public override double MaximumExtremeValue
        {
            get 
            {
                return maxExtremeFrictionAngleDeg;
            }
        }
    }
}
