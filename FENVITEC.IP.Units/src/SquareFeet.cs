/*
 * Area unit in square feet, converting to and from square metres.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class SquareFeet : Unit
    {
        internal SquareFeet(UnitCategory category)
            : base (category)
        { type = UnitCatalogue.UnitTypes.SquareFeet; }

        public override string Name { get { return "square feet"; } }
        public override String Description { get { return "Area in square feet"; } }
        public override String Symbol { get { return "ft²"; } }

        /// <summary>
        /// Square feet per square metre, e.g. 2 m² gives 21.52782 ft²; ToBase divides back.
        /// </summary>
        public override double FromBase(double value)
        { return value * 10.76391; }

        public override double ToBase(double value)
        { return value / 10.76391; }
    }
}
