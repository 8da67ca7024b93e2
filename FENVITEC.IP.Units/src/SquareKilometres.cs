/*
 * Area unit in square kilometres, converting to and from square metres.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class SquareKilometres : Unit
    {
        internal SquareKilometres(UnitCategory category)
            : base(category)
        { type = UnitCatalogue.UnitTypes.SquareKilometres; }

        public override string Name { get { return "square kilometres"; } }
        public override String Description { get { return "Area in square kilometres"; } }
        public override String Symbol { get { return "km²"; } }

        /// <summary>
        /// Divides rather than multiplies, because a km² holds a million m², e.g. 3,000,000 m²
        /// gives 3 km².
        /// </summary>
        public override double FromBase(double value)
        { return value / 1000000.0; }

        public override double ToBase(double value)
        { return value * 1000000.0; }
    }
}
