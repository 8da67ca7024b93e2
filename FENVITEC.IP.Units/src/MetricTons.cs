using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class MetricTons : Unit
    {
        internal MetricTons(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.MetricTons;
        }

        public override string Name
        {
            get { return "metric tons"; }
        }

        public override string Description
        {
            get { return "Mass in metric tons"; }
        }

        public override string Symbol
        {
			get { return "m/t"; }
        }

        /// <summary>
        /// Convert from internal unit
        /// </summary>
        /// <param name="value">Value in internal unit</param>
        /// <returns>Converted value</returns>
        public override double FromBase(double value)
        {
            // The internal unit is the kilogram, so 2500 kg gives 2.5 metric tons.
            return value / 1000;
        }

        /// <summary>
        /// Convert to internal unit
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Converted value in internal unit</returns>
        public override double ToBase(double value)
        {
            // 1000 kg per metric ton, so 3 t gives 3000 kg.
            return value * 1000;
        }

        
    }
}
