using System;

namespace PRIRORA.Common.WellboreStability.Validation.Specifications
{
    /// <summary>
    /// rules for pore pressure (psi). 
    /// </summary>
    public class PorePressureSpecification : PressureGradientSpecification
    {
        /// <summary>
        /// Normal range 2 to 16 ppg and extreme range 0 to 24 ppg, applied after converting from
        /// psi using depth.
        /// </summary>
        private const double minStandardPorePressurePpg = 2.0;
        private const double maxStandardPorePressurePpg = 16.0;

        private const double minExtremePorePressurePpg = 0.0d;
        private const double maxExtremePorePressurePpg = 24.0d;

        private double _minHorizStress;
        private double _verticalStress;

        /// <summary>
        /// The two stresses are compared directly with the value passed to IsSatisfiedBy in Extreme
        /// and Logical modes.
        /// </summary>
        public PorePressureSpecification(ValidationType validationType, double depth, double minHorizStress, double verticalStress)
            : base(validationType, depth)
        {
            _minHorizStress = minHorizStress;
            _verticalStress = verticalStress;
        }

        public override bool IsSatisfiedBy(double entity)
        {
            // The range check runs first. The stress comparison runs only if that passes, so a
            // range failure keeps the range reason.
            bool isValid = base.IsSatisfiedBy(entity);
            if(isValid && (validationType == ValidationType.Extreme || validationType == ValidationType.Logical))
            {
                // Strict inequality: a pore pressure equal to either stress fails. This is checked
                // in Extreme and Logical modes.
                isValid = (entity < _minHorizStress) && (entity < _verticalStress);
                if (!isValid)
                {
                    _reason = String.Format("{0} is logically invalid", ValueName);
                }
            }
            return isValid;
        }

        protected override string ValueName
        {
            get { return "Pore pressure (ppg)"; }
        }

        protected override double MinimumNormalValue
        {
            get { return minStandardPorePressurePpg; }
        }

        public override double MinimumExtremeValue
        {
            get { return minExtremePorePressurePpg; }
        }

        protected override double MaximumNormalValue
        {
            get { return maxStandardPorePressurePpg; }
        }

        public override double MaximumExtremeValue
        {
            get { return maxExtremePorePressurePpg; }
        }
    }
}
