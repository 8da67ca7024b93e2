using System;

namespace FENVITEC.IP.Units
{
    /// <summary>
    /// Imperial length unit
    /// </summary>
    [Serializable]
    public class DeciInch : Unit
    {
        internal DeciInch(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.DeciInch;
        }

        public override string Name
        {
            get { return "deciinch"; }
        }

        public override string Description
        {
            get { return "Length in deciinches"; }
        }

        public override string Symbol
        {
			get { return "0.1 in"; }
        }

        /// <summary>
        /// Convert from internal unit
        /// </summary>
        /// <param name="value">Value in internal unit</param>
        /// <returns>Converted value</returns>
        public override double FromBase(double value)
        {
            // Ten times the inch factor because one deciinch is a tenth of an inch, so 1 m gives
            // about 393.7.
            return value * 393.7007874015748d;
        }

        /// <summary>
        /// Convert to internal unit
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Converted value in internal unit</returns>
        public override double ToBase(double value)
        {
            // 0.00254 m per deciinch, so 10 deciinches equal one inch, 0.0254 m.
            return value * 0.00254d;
        }
    }
}
