/*
 * Checks a coefficient of friction. The limits are stored as friction angles in degrees, and the
 * tangent is taken each time a bound is read. The value passed to IsSatisfiedBy must therefore be
 * a coefficient, not an angle.
 */
using System;

namespace PRIRORA.Common.WellboreStability.Validation.Specifications
{
    /// <summary>
    /// rules for co eff of friction (tanth). 
    /// </summary>
    public class CoefficientOfFrictionSpecification : ValueSpecification 
    {
        private const double minStandardFrictionAngleDeg = 10.0d;
        private const double maxStandardFrictionAngleDeg = 45.0d;

        private const double minExtremeFrictionAngleDeg = 5.0;
        private const double maxExtremeFrictionAngleDeg = 60.0d;

        public CoefficientOfFrictionSpecification(ValidationType validationType) : base(validationType)
        {
        }

        protected override string ValueName
        {
            get { return "Coeff Of Friction"; }
        }

        protected override double MinimumNormalValue
        {
            // The degree value is converted to radians for Math.Tan: tan(10°) ≈ 0.176, and the
            // standard maximum tan(45°) = 1.0.
            get { return Math.Tan(minStandardFrictionAngleDeg*Math.PI/180); }
        }

        public override double MinimumExtremeValue
        {
            // tan(5°) ≈ 0.087 and tan(60°) ≈ 1.732 bound the extreme range.
            get { return Math.Tan(minExtremeFrictionAngleDeg*Math.PI/180);  }
        }

        protected override double MaximumNormalValue
        {
            get { return Math.Tan(maxStandardFrictionAngleDeg*Math.PI/180);  }
        }

        public override double MaximumExtremeValue
        {
            get { return Math.Tan(maxExtremeFrictionAngleDeg*Math.PI/180); }
        }
    }
}
