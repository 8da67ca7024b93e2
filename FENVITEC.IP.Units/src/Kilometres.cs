using System;

namespace FENVITEC.IP.Units
{
    /// <summary>
    /// Metric length unit
    /// </summary>
    [Serializable]
    public class Kilometres : Unit
    {
        internal Kilometres(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.Kilometres;
        }

        public override string Name
        {
            get { return "kilometres"; }
        }

        public override string Description
        {
            get { return "Length in kilometres"; }
        }

        public override string Symbol
        {
			get { return "km"; }
        }

        /// <summary>
        /// Convert from internal unit
        /// </summary>
        /// <param name="value">Value in internal unit</param>
        /// <returns>Converted value</returns>
        public override double FromBase(double value)
        {
            // The internal unit is the metre, so 2500 m gives 2.5 km.
            return value / 1000d;
        }

        /// <summary>
        /// Convert to internal unit
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Converted value in internal unit</returns>
        public override double ToBase(double value)
        {
            // Multiplying by 1000 turns kilometres into metres, so 3 km gives 3000 m.
            return value * 1000d;
        }

        
    }
}
