using System;

namespace FENVITEC.IP.Units
{
    [Serializable()]
    public class GigaPascal : PressureUnit
    {
        internal GigaPascal(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.GigaPascal;
        }

        public override string Name
        {
            get { return "gigapascal"; }
        }

        public override string Description
        {
            get { return "Pressure in gigapascal"; }
        }

        public override string Symbol
        {
			get { return "GPa"; }
        }

        /// <summary>
        /// Convert from internal unit
        /// </summary>
        /// <param name="value">Value in internal unit</param>
        /// <returns>Converted value</returns>
        public override double FromBase(double value)
        {
            // This factor is rounded to two decimals, so it is not exactly 1000 times the
            // megapascal factor.
            return value / 145037.74;
        }

        /// <summary>
        /// Convert to internal unit
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Converted value in internal unit</returns>
        public override double ToBase(double value)
        {
            // 1 GPa gives 145037.74 psi.
            return value * 145037.74;
        }
    }
}
