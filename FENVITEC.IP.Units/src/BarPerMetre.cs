/*
 * Defines bar per metre as a pressure gradient unit. It converts to and from psi per foot, the
 * category's internal unit (the one whose conversions are identities), by one fixed factor, and it
 * accepts "bar/m" as another spelling.
 */
using System;
using System.Collections.Generic;

namespace FENVITEC.IP.Units
{
	[Serializable()]
    public class BarPerMetre: PressureGradientUnit
    {
		/// <summary>
		/// This equals the bar-to-psi factor in Bar divided by the metre-to-foot factor in
		/// FeetInches (14.5037738 / 3.28083989501313 ≈ 4.42075), so ToBase turns 2 bar/metre into
		/// 8.8415005 psi/ft.
		/// </summary>
		private const double ConversionFactor = 4.42075025d;
		
        internal BarPerMetre(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.BarPerMetre;
        }

        public override string Name
        {
            get { return "bar per metre"; }
        }

        public override string Description
        {
            get { return "Pressure in bar per metre"; }
        }

        public override string Symbol
        {
			get { return "bar/metre"; }
        }
        
        public override List<string> Aliases
        {
            get
            {
                // A new list is built on each read, so a caller that adds to it changes nothing
                // here.
                List<string> s = new List <string>();
                s.Add("bar/m");
                return s;
            }
        }

        /// <summary>
        /// Convert from internal unit
        /// </summary>
        /// <param name="value">Value in internal unit</param>
        /// <returns>Converted value</returns>
        public override double FromBase(double value)
        {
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
