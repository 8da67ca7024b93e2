/*
 * Psia is the internal pressure unit: its conversions are identities, and every other pressure
 * unit scales or shifts against it. For example, psig subtracts 14.7, so 0 psig is 14.7 psia. The
 * unit also accepts plain "psi" as an alias.
 */
using System;
using System.Collections.Generic;

namespace FENVITEC.IP.Units
{
    [Serializable()]
    public class PoundsPerSquareInchAbsolute : PressureUnit
    {
        internal PoundsPerSquareInchAbsolute(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.PoundsPerSquareInchAbsolute;
        }

        public override string Name
        {
            get { return "pounds per square inch absolute"; }
        }

        public override string Description
        {
            get { return "Pressure in pounds per square inch plus atmospheric pressure"; }
        }

        public override List<string> Aliases
        {
            get
            {
                // A new list is built on each read. PressureCategory's parser separately maps
                // exactly "psi" to this unit, so both places carry the alias.
                List<string> s = new List<string>();
                s.Add("psi");
                return s;
            }
        }

        public override string Symbol
        {
            get { return "psia"; }
        }

        /// <summary>
        /// Convert from internal unit
        /// </summary>
        /// <param name="value">Value in internal unit</param>
        /// <returns>Converted value</returns>
        public override double FromBase(double value)
        {
            return value;
        }

        /// <summary>
        /// Convert to internal unit
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Converted value in internal unit</returns>
        public override double ToBase(double value)
        {
            return value;
        }
    }
}
