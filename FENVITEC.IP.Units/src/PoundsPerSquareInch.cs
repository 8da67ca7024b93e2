using System;

namespace FENVITEC.IP.Units
{
    [Serializable()]
    public class PoundsPerSquareInch : PressureUnit
    {


        internal PoundsPerSquareInch(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.PoundsPerSquareInch;
        }

        public override string Name
        {
            get { return "pounds per square inch gauge"; }
        }

        public override string Description
        {
            get { return "Pressure in pounds per square inch gauge"; }
        }

        public override string Symbol
        {
			get { return "psig"; }
        }

        /// <summary>
        /// Convert from internal unit
        /// </summary>
        /// <param name="value">Value in internal unit</param>
        /// <returns>Converted value</returns>
        public override double FromBase(double value)
        {
            // The internal unit is psia; gauge pressure is 14.7 psi below absolute, so 114.7 psia
            // gives 100 psig.
            return value - 14.7;
        }

        /// <summary>
        /// Convert to internal unit
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Converted value in internal unit</returns>
        public override double ToBase(double value)
        {
            // Adds the same 14.7 offset back, so 0 psig gives 14.7 psia; this is an offset, not a
            // scale factor.
            return value + 14.7;
        }


    }
}
