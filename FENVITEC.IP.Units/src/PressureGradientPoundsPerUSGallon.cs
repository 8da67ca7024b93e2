using System;

namespace FENVITEC.IP.Units
{
	[Serializable()]
    public class PressureGradientPoundsPerUSGallon: PressureGradientUnit
    {
		/// <summary>
		/// psi/ft per ppg, close to 1/19.25, so 10 ppg gives about 0.5195 psi/ft.
		/// </summary>
		private const double ConversionFactor = 0.0519480519d;

		
        internal PressureGradientPoundsPerUSGallon(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.PressureGradientPoundsPerUSGallon;
        }

        public override string Name
        {
            get { return "pounds per gallon"; }
        }

        public override string Description
        {
            get { return "Pressure gradient in pounds per gallon"; }
        }

        public override string Symbol
        {
			get { return "ppg"; }
        }

        /// <summary>
        /// Convert from internal unit
        /// </summary>
        /// <param name="value">Value in internal unit</param>
        /// <returns>Converted value</returns>
        public override double FromBase(double value)
        {
            // Dividing turns psi/ft into ppg, so 0.5195 psi/ft gives about 10 ppg.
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
