using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class Pounds : Unit
    {
        internal Pounds(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.Pounds;
        }

        public override string Name
        {
            get { return "pounds"; }
        }

        public override string Description
        {
            get { return "Mass in pounds"; }
        }

        public override string Symbol
        {
			get { return "lb"; }
        }

        /// <summary>
        /// Convert from internal unit
        /// </summary>
        /// <param name="value">Value in internal unit</param>
        /// <returns>Converted value</returns>
        public override double FromBase(double value)
        {
            // The internal unit is the kilogram; this is the reciprocal of 0.45359237, so 1 kg
            // gives about 2.2046 lb.
            return value * 2.2046226218487757d;
        }

        /// <summary>
        /// Convert to internal unit
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Converted value in internal unit</returns>
        public override double ToBase(double value)
        {
            // 0.45359237 kg per pound, so 10 lb gives 4.5359237 kg.
            return value * 0.45359237d;
        }

        
    }
}
