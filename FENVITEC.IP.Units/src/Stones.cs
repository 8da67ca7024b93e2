using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class Stones : Unit
    {
        internal Stones(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.Stones;
        }

        public override string Name
        {
            get { return "stones"; }
        }

        public override string Description
        {
            get { return "Mass in stones"; }
        }

        public override string Symbol
        {
			get { return "st"; }
        }

        /// <summary>
        /// Convert from internal unit
        /// </summary>
        /// <param name="value">Value in internal unit</param>
        /// <returns>Converted value</returns>
        public override double FromBase(double value)
        {
            // The internal unit is the kilogram; this is the reciprocal of 6.35029318, so 1 kg
            // gives about 0.1575 st.
            return value * 0.15747304441776971;
        }

        /// <summary>
        /// Convert to internal unit
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Converted value in internal unit</returns>
        public override double ToBase(double value)
        {
            // Fourteen times the pound factor, so 1 st gives about 6.3503 kg.
            return value * 6.3502931799999995;
        }

        
    }
}
