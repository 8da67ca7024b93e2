using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class Ounces : Unit
    {
        internal Ounces(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.Ounces;
        }

        public override string Name
        {
            get { return "ounces"; }
        }

        public override string Description
        {
            get { return "Mass in ounces"; }
        }

        public override string Symbol
        {
			get { return "oz"; }
        }

        /// <summary>
        /// Convert from internal unit
        /// </summary>
        /// <param name="value">Value in internal unit</param>
        /// <returns>Converted value</returns>
        public override double FromBase(double value)
        {
            // The internal unit is the kilogram; one kilogram is about 35.274 oz, sixteen times
            // the pound factor.
            return value * 35.27396194958041d;
        }

        /// <summary>
        /// Convert to internal unit
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Converted value in internal unit</returns>
        public override double ToBase(double value)
        {
            // The pound factor divided by 16, so 16 oz gives 0.45359237 kg.
            return value * 0.028349523125d;
        }

        
    }
}
