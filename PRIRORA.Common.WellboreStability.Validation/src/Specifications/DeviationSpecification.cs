/*
 * Checks a wellbore deviation in radians. Both ranges start at 0; the standard range ends at 105°
 * and the extreme range at 120°, with both limits converted to radians.
 */
using System;

namespace PRIRORA.Common.WellboreStability.Validation.Specifications
{
    /// <summary>
    /// rules for deviation (rad). 
    /// </summary>
    public class DeviationSpecification : ValueSpecification
    {
        private const double minStandardDeviationRad = 0.0d;
        /// <summary>
        /// 105° ≈ 1.833 rad. A value of 110° (≈ 1.92 rad) therefore fails a Standard check but
        /// passes an Extreme one, whose limit is 120° ≈ 2.094 rad.
        /// </summary>
        private const double maxStandardDeviationRad = 105.0d * Math.PI / 180;

        private const double minExtremeDeviationRad = 0.0d;
        private const double maxExtremeDeviationRad = 120.0d * Math.PI / 180;

        public DeviationSpecification(ValidationType validationType) : base(validationType)
        {
        }

        protected override string ValueName
        {
            get { return "Deviation (rads)"; }
        }

        protected override double MinimumNormalValue
        {
            get { return minStandardDeviationRad; }
        }

        public override double MinimumExtremeValue
        {
            get { return minExtremeDeviationRad; }
        }

        protected override double MaximumNormalValue
        {
            get { return maxStandardDeviationRad; }
        }

        public override double MaximumExtremeValue
        {
            get { return maxExtremeDeviationRad; }
        }
    }
}
