/*
 * Area unit in square miles, converting to and from square metres.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class SquareMiles : Unit
    {
        internal SquareMiles(UnitCategory category)
            : base(category)
        { type = UnitCatalogue.UnitTypes.SquareMiles; }

        public override string Name { get { return "square miles"; } }
        public override String Description { get { return "Area in miles"; } }
        public override String Symbol { get { return "mi²"; } }

        /// <summary>
        /// Square miles per square metre, e.g. 1,000,000 m² gives 0.3861022 mi²; ToBase divides
        /// back.
        /// </summary>
        public override double FromBase(double value)
        { return value * 0.0000003861022; }

        public override double ToBase(double value)
        { return value / 0.0000003861022; }
    }
}
