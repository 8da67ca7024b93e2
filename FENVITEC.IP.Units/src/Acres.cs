/*
 * Area unit in acres, converting to and from square metres by a fixed factor.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class Acres : Unit
    {
        internal Acres(UnitCategory category)
            :base (category)
        { type = UnitCatalogue.UnitTypes.Acres; }

        public override string Name { get { return "acres"; } }
        public override String Description { get { return "Area in acres"; } }
        public override String Symbol { get { return "ac"; } }

        public override double FromBase(double value)
        {
            // Acres per square metre, e.g. 10,000 m² × 0.0002471044 = 2.471044 ac.
            return value * 0.0002471044;
        }

        public override double ToBase(double value)
        {
            return value / 0.0002471044;
        }
    }
}
