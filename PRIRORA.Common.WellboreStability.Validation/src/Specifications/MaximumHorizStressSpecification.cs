/*
 * Checks a maximum horizontal stress. Outside Logical mode, PressureGradientSpecification rejects
 * a zero depth, converts the value from psi to ppg at that depth, and then applies the standard
 * range of 4 to 28 ppg or the extreme range of 4 to 40 ppg. In Logical mode none of that runs. The
 * value is instead compared directly with the minimum horizontal stress given to the constructor,
 * so the two must be in the same unit.
 */
using System;

namespace PRIRORA.Common.WellboreStability.Validation.Specifications
{
    /// <summary>
    /// rules for maximum horizontal stress in ppg. 
    /// </summary>
    public class MaximumHorizStressSpecification : PressureGradientSpecification
    {
        private const double minStandardShmaxPpg = 2.0 * 2;
        private const double maxStandardShmaxPpg = 14.0 * 2;

        private const double minExtremeShmaxPpg = 4.0;
        private const double maxExtremeShmaxPpg = 40.0;

        /// <summary>
        /// The lower limit for the Logical-mode check; it is not converted.
        /// </summary>
        private double _minHorizStress;

        public MaximumHorizStressSpecification(ValidationType validationType, double depth, double minHorizStress)
            : base(validationType, depth)
        {
            _minHorizStress = minHorizStress;
        }

        public override bool IsSatisfiedBy(double entity)
        {
            if (validationType == ValidationType.Logical)
            {
                // Equality passes, e.g. 5000 against a minimum of 5000. No depth conversion is
                // applied in this branch.
                bool isValid = entity >= _minHorizStress;
                if(!isValid)
                {
                    _reason = String.Format("{0} is logically invalid", ValueName);
                }
                return isValid;
            }
            else
            {
                // A zero depth returns false before any range check.
                return base.IsSatisfiedBy(entity);
            }
        }

        protected override string ValueName
        {
            get { return "Max horiz stress (ppg)"; }
        }

        protected override double MinimumNormalValue
        {
            get { return minStandardShmaxPpg; }
        }

        public override double MinimumExtremeValue
        {
            get { return minExtremeShmaxPpg; }
        }

        protected override double MaximumNormalValue
        {
            get { return maxStandardShmaxPpg; }
        }

        public override double MaximumExtremeValue
        {
            get { return maxExtremeShmaxPpg; }
        }
    }
}
