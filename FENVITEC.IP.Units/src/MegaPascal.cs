using System;

namespace FENVITEC.IP.Units
{
    [Serializable()]
    public class MegaPascal : PressureUnit
    {
        internal MegaPascal(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.MegaPascal;
        }

        public override string Name
        {
            get { return "megapascal"; }
        }

        public override string Description
        {
            get { return "Pressure in megapascal"; }
        }

        public override string Symbol
        {
			get { return "MPa"; }
        }

        /// <summary>
        /// Convert from internal unit
        /// </summary>
        /// <param name="value">Value in internal unit</param>
        /// <returns>Converted value</returns>
        public override double FromBase(double value)
        {
            // The internal unit is psia and one megapascal is 145.037738 psi, so 1450.37738 psi
            // gives 10 MPa.
            return value / 145.037738d;
        }

        /// <summary>
        /// Convert to internal unit
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Converted value in internal unit</returns>
        public override double ToBase(double value)
        {
            // Multiplies by psi per megapascal, so 1 MPa gives 145.037738 psi.
            return value * 145.037738d;
        }
    }
}
