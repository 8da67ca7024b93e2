using System;

namespace FENVITEC.IP.Units
{
    /// <summary>
    /// Imperial length unit
    /// </summary>
    [Serializable]
    public class Yards : Unit
    {
        internal Yards(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.Yards;
        }

        public override string Name
        {
            get { return "yards"; }
        }

        public override string Description
        {
            get { return "Length in yards"; }
        }

        public override string Symbol
        {
			get { return "yd"; }
        }

        /// <summary>
        /// Convert from internal unit
        /// </summary>
        /// <param name="value">Value in internal unit</param>
        /// <returns>Converted value</returns>
        public override double FromBase(double value)
        {
            // The internal unit is the metre; 1 / 0.9144 gives about 1.0936 yd per metre.
            return value * 1.0936132983377078d;
        }

        /// <summary>
        /// Convert to internal unit
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Converted value in internal unit</returns>
        public override double ToBase(double value)
        {
            // 0.9144 m per yard, so 3 yd gives 2.7432 m.
            return value * 0.9144;
        }
    }
}
