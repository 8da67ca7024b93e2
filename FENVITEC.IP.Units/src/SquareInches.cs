/*
 * Area unit in square inches, converting to and from square metres.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class SquareInches : Unit
    {
        internal SquareInches(UnitCategory category)
            : base (category)
        { type = UnitCatalogue.UnitTypes.SquareInches; }

        public override string Name { get { return "square inches"; } }
        public override String Description { get { return "Area in square inches"; } }
        public override String Symbol { get { return "in²"; } }

        /// <summary>
        /// 1550 in² per m², e.g. 0.1 m² gives 155 in²; ToBase divides back.
        /// </summary>
        public override double FromBase(double value)
        { return value * 1550.0; }

        public override double ToBase(double value)
        { return value / 1550.0; }
    }
}
