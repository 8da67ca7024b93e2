using System;

namespace FENVITEC.IP.Units
{
	/// <summary>
    /// Pressure gradient unit base class
    /// </summary>
    [Serializable()]
    public abstract class PressureGradientUnit: Unit
    {
		public PressureGradientUnit(UnitCategory category) : base(category){}
		

        /// <summary>
        /// Calculates a corresponding gradient from the supplied depth and pressure
        /// If the depth value is 0, Double.NaN is returned        
        /// </summary>
        /// <param name="depthValue"></param>
        /// <param name="depthUnit"></param>
        /// <param name="pressureValue"></param>
        /// <param name="pressureUnit"></param>
        /// <returns></returns>
        public double CalculateGradientFromDepthAndPressure(double depthValue, Unit depthUnit,
            double pressureValue, Unit pressureUnit)
        {
            // Feet and psia are taken from the global catalogue rather than from a category, so
            // the inputs may be in any unit of those kinds.
            Unit currentDepthUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet);
            double depthFeet = depthUnit.ToUnit(currentDepthUnit, depthValue);

            // A zero depth returns NaN instead of dividing by zero; a very small depth still gives
            // a very large gradient.
            if (depthFeet == 0) return Double.NaN;

            Unit currentPressureUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.PoundsPerSquareInchAbsolute);
            double pressurePsi = pressureUnit.ToUnit(currentPressureUnit, pressureValue);

            // psi/ft = psi / ft

            double gradientPsiPerFeet = pressurePsi / depthFeet;

            // present back to the caller in units they originally requested

            Unit gradientUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.PsiPerFoot);
            // The result is converted from psi/ft into whichever gradient unit this method is
            // called on.
            return gradientUnit.ToUnit(this, gradientPsiPerFeet);

        }
    }
}
