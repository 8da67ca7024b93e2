using System;

namespace FENVITEC.IP.Units
{
    /// <summary>
    /// Metric length unit
    /// </summary>
    [Serializable]
    public class Decimetres : Unit
    {
        internal Decimetres(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.Decimetres;
        }

        public override string Name
        {
            get { return "decimetres"; }
        }

        public override string Description
        {
            get { return "Length in decimetres"; }
        }

        public override string Symbol
        {
			get { return "dm"; }
        }

        /// <summary>
        /// Convert from internal unit
        /// </summary>
        /// <param name="value">Value in internal unit</param>
        /// <returns>Converted value</returns>
        public override double FromBase(double value)
        {
            // The internal unit is the metre and there are ten decimetres in it, so 1.5 m gives 15
            // dm.
            return value * 10d;
        }

        /// <summary>
        /// Convert to internal unit
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Converted value in internal unit</returns>
        public override double ToBase(double value)
        {
            // Dividing by ten turns decimetres back into metres, so 25 dm gives 2.5 m.
            return value / 10d;
        }

        
    }
}
