/*
 * Base area unit, so both conversions are identities.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class SquareMetres : Unit
    {
        internal SquareMetres(UnitCategory category)
            : base (category)
        { type = UnitCatalogue.UnitTypes.SquareMetres; }

        public override string Name { get { return "square metres"; } }
        public override String Description { get { return "Area in square metres"; } }
        public override String Symbol { get { return "m²"; } }

        /// <summary>
        /// Identity: every other area unit's factor is relative to square metres, so changing this
        /// would shift all area conversions.
        /// </summary>
        public override double FromBase(double value)
        {
            return value;
        }

        public override double ToBase(double value)
        {
            return value;
        }
    }
}
