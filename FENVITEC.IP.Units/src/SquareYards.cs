/*
 * Area unit in square yards, converting to and from square metres.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class SquareYards : Unit
    {
        internal SquareYards(UnitCategory category)
            : base (category)
        { type = UnitCatalogue.UnitTypes.SquareYards; }

        public override string Name { get { return "square yards"; } }
        public override String Description { get { return "Area in square yards"; } }
        public override String Symbol { get { return "yd²"; } }

        /// <summary>
        /// Square yards per square metre, e.g. 10 m² gives 11.9599 yd²; ToBase divides back.
        /// </summary>
        public override double FromBase(double value)
        { return value * 1.19599; }

        public override double ToBase(double value)
        { return value / 1.19599; }
    }
}
