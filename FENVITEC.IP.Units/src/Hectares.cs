/*
 * Area unit in hectares, converting to and from square metres.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class Hectares : Unit
    {
        internal Hectares(UnitCategory category)
            :base (category)
        { type = UnitCatalogue.UnitTypes.Hectares; }

        public override string Name { get { return "hectares"; } }
        public override String Description { get { return "Area in hectares"; } }
        public override String Symbol { get { return "ha"; } }

        /// <summary>
        /// Multiplies by 0.0001, e.g. 25,000 m² gives 2.5 ha; ToBase divides back.
        /// </summary>
        public override double FromBase(double value)
        { return value * 0.0001; }

        public override double ToBase(double value)
        { return value / 0.0001; }
    }
}
