using System;

namespace FENVITEC.IP.Units
{
    [Serializable()]
    public class Bar : PressureUnit
    {
        internal Bar(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.Bar;
        }

        public override string Name
        {
            get { return "bar"; }
        }

        public override string Description
        {
            get { return "Pressure in bar"; }
        }

        public override string Symbol
        {
			get { return "bar"; }
        }

        /// <summary>
        /// Convert from internal unit
        /// </summary>
        /// <param name="value">Value in internal unit</param>
        /// <returns>Converted value</returns>
        public override double FromBase(double value)
        {
            // The internal unit is psia; one bar is 14.5037738 psi, so 145.037738 psi gives 10
            // bar.
            return value / 14.5037738d;
        }

        /// <summary>
        /// Convert to internal unit
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Converted value in internal unit</returns>
        public override double ToBase(double value)
        {
            // Multiplies by the psi-per-bar factor, so 2 bar gives about 29.0075 psi.
            return value * 14.5037738d;
        }
    }
}
