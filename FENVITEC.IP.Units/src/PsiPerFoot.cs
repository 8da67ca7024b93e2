using System;

namespace FENVITEC.IP.Units
{
    [Serializable()]
    public class PsiPerFoot: PressureGradientUnit
    {

        internal PsiPerFoot(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.PsiPerFoot;
        }

        public override string Name
        {
            get { return "pounds per square inch per foot"; }
        }

        public override string Description
        {
            get { return "Pressure in pounds per square inch per foot"; }
        }

        public override string Symbol
        {
			get { return "psi/ft"; }
        }

        /// <summary>
        /// Convert from internal unit
        /// </summary>
        /// <param name="value">Value in internal unit</param>
        /// <returns>Converted value</returns>
        public override double FromBase(double value)
        {
            // psi/ft is the internal gradient unit, so values pass through unchanged.
            return value;
        }

        /// <summary>
        /// Convert to internal unit
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Converted value in internal unit</returns>
        public override double ToBase(double value)
        {
            return value;
        }

    }
}
