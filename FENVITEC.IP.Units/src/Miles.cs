using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class Miles : Unit
    {
        internal Miles(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.Miles;
        }

        public override string Name
        {
            get { return "miles"; }
        }

        public override string Description
        {
            get { return "Length in miles"; }
        }

        public override string Symbol
        {
			get { return "mi"; }
        }

        /// <summary>
        /// Convert from internal unit
        /// </summary>
        /// <param name="value">Value in internal unit</param>
        /// <returns>Converted value</returns>
        public override double FromBase(double value)
        {
            // This factor is rounded to seven significant figures, so a round trip through ToBase
            // is not exact: 1609.344 m gives about 0.99999998 mi.
            return value * 0.0006213712d;
        }

        /// <summary>
        /// Convert to internal unit
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Converted value in internal unit</returns>
        public override double ToBase(double value)
        {
            // 1609.344 m per mile, so 2 mi gives 3218.688 m.
            return value * 1609.344d;
        }

        
    }
}
