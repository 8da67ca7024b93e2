using System;

namespace FENVITEC.IP.Units
{
    /// <summary>
    /// Imperial length unit
    /// </summary>
    [Serializable]
    public class Inches : Unit
    {
        internal Inches(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.Inches;
        }

        public override string Name
        {
            get { return "inches"; }
        }

        public override string Description
        {
            get { return "Length in inches"; }
        }

        public override string Symbol
        {
			get { return "in"; }
        }

        /// <summary>
        /// Convert from internal unit
        /// </summary>
        /// <param name="value">Value in internal unit</param>
        /// <returns>Converted value</returns>
        public override double FromBase(double value)
        {
            // The internal unit is the metre; this factor is 1 / 0.0254, so 1 m gives about 39.37
            // in.
            return value * 39.37007874015748d;
        }

        /// <summary>
        /// Convert to internal unit
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Converted value in internal unit</returns>
        public override double ToBase(double value)
        {
            // 0.0254 m per inch, so 12 in gives 0.3048 m.
            return value * 0.0254d;
        }
    }
}
