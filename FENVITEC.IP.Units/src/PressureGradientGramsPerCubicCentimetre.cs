using System;

namespace FENVITEC.IP.Units
{
	
	[Serializable()]
    public class PressureGradientGramsPerCubicCentimetre: PressureGradientUnit
    {
		/// <summary>
		/// Same factor as specific gravity, so a value in g/cm³ and in sg gives the same gradient.
		/// </summary>
		private const double ConversionFactor = 0.433527d;
		
        internal PressureGradientGramsPerCubicCentimetre(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.PressureGradientGramsPerCubicCentimetre;
        }

        public override string Name
        {
            get { return "grams per cubic centimetre"; }
        }

        public override string Description
        {
            get { return "Density in grams per cubic centimetre"; }
        }

        public override string Symbol
        {
			get { return "g/cm³"; }
        }

        /// <summary>
        /// Convert from internal unit
        /// </summary>
        /// <param name="value">Value in internal unit</param>
        /// <returns>Converted value</returns>
        public override double FromBase(double value)
        {
            // Turns psi/ft into g/cm³, so 0.433527 psi/ft gives 1.0 g/cm³.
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
