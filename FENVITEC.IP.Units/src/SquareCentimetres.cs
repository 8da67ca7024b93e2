/*
 * Area unit in square centimetres, converting to and from square metres.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class SquareCentimetres : Unit
    {
        internal SquareCentimetres(UnitCategory category)
            :base (category)
        { type = UnitCatalogue.UnitTypes.SquareCentimetres; }

        public override string Name { get { return "square centimetres"; } }
        public override String Description { get { return "Area in square centimetres"; } }
        public override String Symbol { get { return "cm²"; } }

        /// <summary>
        /// 10,000 cm² per m², e.g. 0.5 m² gives 5,000 cm²; ToBase divides back.
        /// </summary>
        public override double FromBase(double value)
        { return value * 10000.0; }

        public override double ToBase(double value)
        { return value / 10000.0; }
    }
}
