using System;

namespace FENVITEC.IP.Units
{
    /// <summary>
    /// Pressure unit base class
    /// </summary>
    [Serializable()]
    public abstract class PressureUnit : Unit
    {
        internal PressureUnit(UnitCategory category) : base(category)
        {
        }

        /// <summary>
        /// Convenience method to quickly calculated pressure from depth and pressure gradient
        /// </summary>
        /// <param name="depthValue"></param>
        /// <param name="depthUnit"></param>
        /// <param name="gradientValue"></param>
        /// <param name="gradientUnit"></param>
        /// <returns></returns>
        public double CalculatePressureFromDepthAndGradient(double depthValue, Unit depthUnit,
            double gradientValue, Unit gradientUnit)
        {
            // Depth is first brought to decimal feet within its own category, whichever length
            // unit it was given in.
            Unit currentDepthUnit = depthUnit.Category.GetUnit(UnitCatalogue.UnitTypes.Feet);
            double depthFeet = depthUnit.ToUnit(currentDepthUnit, depthValue);

            Unit currentPressureGradientUnit = gradientUnit.Category.GetUnit(UnitCatalogue.UnitTypes.PsiPerFoot);
            double gradientPsiPerFoot = gradientUnit.ToUnit(currentPressureGradientUnit, gradientValue);

            // psi = psi/ft * ft

            double pressurePsia = gradientPsiPerFoot * depthFeet;

            // present back to the caller in units they originally requested

            Unit pressurePsiaUnit = this.Category.GetUnit(UnitCatalogue.UnitTypes.PoundsPerSquareInchAbsolute);
            // The product is treated as absolute psi, so for a psig result 14.7 is subtracted,
            // giving 4635.3 psig in that example.
            return pressurePsiaUnit.ToUnit(this, pressurePsia);

        }

    }
}
