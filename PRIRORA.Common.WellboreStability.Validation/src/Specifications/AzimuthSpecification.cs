/*
 * Checks an azimuth in radians against the inclusive range 0 to 2π. The base ValueSpecification
 * chooses which range to apply from the validation type; this class supplies only the bounds and
 * the display name. Both ranges are the same, so Standard and Extreme accept the same values; for
 * example, 7.0 fails in either mode.
 */
using System;

namespace PRIRORA.Common.WellboreStability.Validation.Specifications
{
    /// <summary>
    /// rules for azimuth (rad). 
    /// </summary>
    public class AzimuthSpecification : ValueSpecification 
    {
        private const double minStandardAzimuthRad = 0.0d;
        /// <summary>
        /// Inclusive in the base check, so exactly 2π passes.
        /// </summary>
        private const double maxStandardAzimuthRad = 2.0 * Math.PI;

        private const double minExtremeAzimuthRad = 0.0d;
        private const double maxExtremeAzimuthRad = 2.0 * Math.PI;

        public AzimuthSpecification(ValidationType validationType) : base(validationType)
        {
        }

        protected override string ValueName
        {
            get { return "Azimuth (rads)"; }
        }

        protected override double MinimumNormalValue
        {
            get { return minStandardAzimuthRad; }
        }

        public override double MinimumExtremeValue
        {
            get { return minExtremeAzimuthRad; }
        }

        protected override double MaximumNormalValue
        {
            get { return maxStandardAzimuthRad; }
        }

        public override double MaximumExtremeValue
        {
            get { return maxExtremeAzimuthRad; }
        }
    }
}
