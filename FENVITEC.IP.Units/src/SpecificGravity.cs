using System;

namespace FENVITEC.IP.Units
{
    [Serializable()]
    public class SpecificGravity : PressureGradientUnit
    {
        /// <summary>
        /// Gradient in psi/ft for a specific gravity of one, so 1.2 sg gives about 0.5202 psi/ft.
        /// </summary>
        private const double ConversionFactor = 0.433527d;

        internal SpecificGravity(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.SpecificGravity;
        }

        public override string Name
        {
            get { return "specific gravity"; }
        }

        public override string Description
        {
            get { return "Pressure in specific gravity"; }
        }

        public override string Symbol
        {
			get { return "sg"; }
        }

        /// <summary>
        /// Convert from internal unit
        /// </summary>
        /// <param name="value">Value in internal unit</param>
        /// <returns>Converted value</returns>
        public override double FromBase(double value)
        {
            // Dividing by this factor turns psi/ft into sg, so 0.433527 psi/ft gives 1.0.
            return value / ConversionFactor;
        }

        /// <summary>
        /// Convert to internal unit
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Converted value in internal unit</returns>
        public override double ToBase(double value)
        {
            return value * ConversionFactor;
        }
    }
}
