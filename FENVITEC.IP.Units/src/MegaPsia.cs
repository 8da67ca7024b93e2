/*
 * Defines mega-psi absolute as a pressure unit scaled from psia, the internal pressure unit, by
 * one million, and it accepts "Mpsia" as another spelling.
 */
using System;
using System.Collections.Generic;

namespace FENVITEC.IP.Units
{
    [Serializable()]
    public class MegaPsia : PressureUnit
    {
        /// <summary>
        /// This is held as an int, but value is a double, so the division and multiplication below
        /// are done in double arithmetic: FromBase turns 2,500,000 psia into 2.5.
        /// </summary>
        private int pisaInOneMpsia = 1000000;

        internal MegaPsia(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.MegaPoundsPerSquareInchAbsolute;
        }

        public override string Name
        {
            get { return "MegaPounds per Square Inch Absolute"; }
        }

        public override string Symbol
        {
            get { return "Mpsi"; }
        }

        public override string Description
        {
            get { return "Pressure in MegaPounds per Square Inch (Absolute)"; }
        }

        public override List<string> Aliases
        {
            get
            {
                // A fresh list is returned on each read, so changes made by a caller are not kept.
                List<string> s = new List<string>();
                s.Add("Mpsia");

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
            return value / pisaInOneMpsia;
        }

        /// <summary>
        /// Convert to internal unit
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Converted value in internal unit</returns>
        public override double ToBase(double value)
        {
            return value * pisaInOneMpsia;
        }
    }
}
