using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class ShortTons : Unit
    {
        internal ShortTons(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.ShortTons;
        }

        public override string Name
        {
            get { return "short tons"; }
        }

        public override string Description
        {
            get { return "Mass in short tons"; }
        }

        public override string Symbol
        {
			get { return "s/t"; }
        }

        /// <summary>
        /// Convert from internal unit
        /// </summary>
        /// <param name="value">Value in internal unit</param>
        /// <returns>Converted value</returns>
        public override double FromBase(double value)
        {
            // The internal unit is the kilogram; this is the reciprocal of 907.18474, so 907 kg
            // gives about one short ton.
            return value * 0.001102311310924388;
        }

        /// <summary>
        /// Convert to internal unit
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Converted value in internal unit</returns>
        public override double ToBase(double value)
        {
            // 2000 times the pound factor, so 1 short ton gives 907.18474 kg.
            return value * 907.18474;
        }

        
    }
}
