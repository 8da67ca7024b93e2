using System;

namespace FENVITEC.IP.Units
{
    [Serializable()]
    public class Pascal : PressureUnit
    {
        internal Pascal(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.Pascal;
        }

        public override string Name
        {
            get { return "pascal"; }
        }

        public override string Description
        {
            get { return "Pressure in pascal"; }
        }

        public override string Symbol
        {
			get { return "Pa"; }
        }

        /// <summary>
        /// Convert from internal unit
        /// </summary>
        /// <param name="value">Value in internal unit</param>
        /// <returns>Converted value</returns>
        public override double FromBase(double value)
        {
            // The internal unit is psia and one pascal is 0.000145037738 psi, so 1 psi gives about
            // 6894.76 Pa.
            return value / 0.000145037738d;
        }

        /// <summary>
        /// Convert to internal unit
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Converted value in internal unit</returns>
        public override double ToBase(double value)
        {
            // 100000 Pa times this factor gives 14.5037738 psi, the same as 1 bar.
            return value * 0.000145037738d;
        }
    }
}
