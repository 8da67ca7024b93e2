/*
 * Checks a vertical stress. First PressureGradientSpecification rejects a zero depth, converts the
 * value from psi to ppg, and applies the range for the mode: standard 10 to 24 ppg or extreme 8 to
 * 28 ppg. In Logical mode this first step passes any nonzero depth. Then, in Extreme and Logical
 * modes only, a ratio rule relates the raw value to the pore pressure and minimum horizontal
 * stress passed to the constructor. Those two must be in the same unit as the value passed in.
 */
using System;

namespace PRIRORA.Common.WellboreStability.Validation.Specifications
{
    /// <summary>
    /// Unit conversion and rules for vertical stress in ppg.
    /// </summary>
    public class VerticalStressSpecification : PressureGradientSpecification
    {
        private const double minStandardVerticalStressPpg = 10.0;
        private const double maxStandardVerticalStressPpg = 24.0;

        private const double minExtremeVerticalStressPpg = 8.0;
        private const double maxExtremeVerticalStressPpg = 28.0;

        /// <summary>
        /// Together with _porePressure, used only by the ratio rule; neither value is converted.
        /// </summary>
        private double _minHorizStress;
        private double _porePressure;

        public VerticalStressSpecification(ValidationType validationType, double depth, double minHorizStress, double porePressure)
            : base(validationType, depth)
        {
            _minHorizStress = minHorizStress;
            _porePressure = porePressure;
        }

        public override bool IsSatisfiedBy(double entity)
        {
            // Includes the depth check and psi-to-ppg conversion from
            // PressureGradientSpecification.
            bool isValid = base.IsSatisfiedBy(entity);
            // The ratio rule runs in Extreme and Logical modes, after the base check has passed.
            if (isValid && (validationType == ValidationType.Extreme || validationType == ValidationType.Logical))
            {
                // The value is used unconverted. For example, 10000 with pore pressure 4000 and
                // minimum horizontal stress 8000 gives 6000/4000 = 1.5.
                double ratio = (entity - _porePressure) / (_minHorizStress - _porePressure);
                // The band runs from about 0.4545 to 2.2, inclusive, so 1.5 passes. If the minimum
                // stress equals the pore pressure, the ratio is infinite or NaN and fails.
                isValid = (0.45454545454545453 <= ratio) && (ratio <= 2.2);
                if (!isValid)
                {
                    // This overwrites any range failure text, though the branch only runs once the
                    // base check has passed.
                    _reason = String.Format("{0} is logically invalid", ValueName);
                }
            }
            return isValid;
        }

        protected override string ValueName
        {
            get { return "Vertical stress (ppg)"; }
        }

        protected override double MinimumNormalValue
        {
            get { return minStandardVerticalStressPpg; }
        }

        public override double MinimumExtremeValue
        {
            get { return minExtremeVerticalStressPpg; }
        }

        protected override double MaximumNormalValue
        {
            get { return maxStandardVerticalStressPpg; }
        }

        public override double MaximumExtremeValue
        {
            get { return maxExtremeVerticalStressPpg; }
        }
    }
}
