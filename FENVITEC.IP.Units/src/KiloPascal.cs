using System;

namespace FENVITEC.IP.Units
{
    [Serializable()]
    public class KiloPascal : PressureUnit
    {
        internal KiloPascal(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.KiloPascal;
        }

        public override string Name
        {
            get { return "kilopascal"; }
        }

        public override string Description
        {
            get { return "Pressure in kilopascal"; }
        }

        public override string Symbol
        {
			get { return "kPa"; }
        }

        /// <summary>
        /// Convert from internal unit
        /// </summary>
        /// <param name="value">Value in internal unit</param>
        /// <returns>Converted value</returns>
        public override double FromBase(double value)
        {
            // The internal unit is psia and one kilopascal is 0.145037738 psi, so 1 psi gives
            // about 6.895 kPa.
            return value / 0.145037738;
        }

        /// <summary>
        /// Convert to internal unit
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Converted value in internal unit</returns>
        public override double ToBase(double value)
        {
            // 100 kPa gives 14.5037738 psi, matching 1 bar.
            return value * 0.145037738;
        }
    }
}
