using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class LongTons : Unit
    {
        internal LongTons(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.LongTons;
        }

        public override string Name
        {
            get { return "long tons"; }
        }

        public override string Description
        {
            get { return "Mass in long tons"; }
        }

        public override string Symbol
        {
			get { return "l/t"; }
        }

        /// <summary>
        /// Convert from internal unit
        /// </summary>
        /// <param name="value">Value in internal unit</param>
        /// <returns>Converted value</returns>
        public override double FromBase(double value)
        {
            // The internal unit is the kilogram; this is the reciprocal of 1016.0469088, so 1016
            // kg gives about one long ton.
            return value * 0.0009842065276110606;
        }

        /// <summary>
        /// Convert to internal unit
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Converted value in internal unit</returns>
        public override double ToBase(double value)
        {
            // 2240 times the pound factor, so 1 long ton gives 1016.0469088 kg.
            return value * 1016.0469088;
        }

        
    }
}
