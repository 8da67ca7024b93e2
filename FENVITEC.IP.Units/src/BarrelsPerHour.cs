/*
 * Converts flow rates between barrels per hour and the base unit, which the factors make cm³ per
 * second. ToBase multiplies by the barrel's 158987.294928 cm³ and divides by 3600 s an hour, and
 * FromBase does the inverse.
 */
using System;

namespace FENVITEC.IP.Units
{
    /// <summary>Barrels (of 158.987294928 litres) an hour.</summary>
    [Serializable]
    public class BarrelsPerHour : Unit
    {
        internal BarrelsPerHour(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.BarrelsPerHour;
        }

        public override string Name
        {
            get { return "barrels per hour"; }
        }

        public override string Description
        {
            get { return "Flowrate in barrels per hour"; }
        }

        public override string Symbol
        {
            get { return "bbl/h"; }
        }

        /// <summary>1 bbl/h = 158987.294928 cm³ / 3600 s, about 44.163 cm³/s.</summary>
        public override double FromBase(double value)
        {
            // For example, 88.326 cm³/s × 3600 / 158987.294928 gives about 2 bbl/h.
            return value * 3600 / 158987.294928;
        }

        public override double ToBase(double value)
        {
            // For example, 2 bbl/h × 158987.294928 / 3600 gives about 88.326 cm³/s.
            return value * 158987.294928 / 3600;
        }
    }
}
