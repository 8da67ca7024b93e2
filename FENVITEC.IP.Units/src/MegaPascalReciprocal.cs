/*
 * Compressibility unit in 1/MPa, converting from the micro-sip base by a fixed factor.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class MegaPascalReciprocal : Unit
    {
        internal MegaPascalReciprocal(UnitCategory category)
            : base(category)
        { type = UnitCatalogue.UnitTypes.MegaPascalReciprocal; }

        public override string Name { get { return "1/MPa"; } }
        public override String Description { get { return "Compressibility in 1 per MPa"; } }
        public override String Symbol { get { return "1/MPa"; } }

        /// <summary>
        /// Ten times the 1/bar factor, e.g. 3 μsip gives 4.35113214e-4 1/MPa; ToBase divides by the
        /// same number.
        /// </summary>
        public override double FromBase(double value)
        {
            return value * 1.45037738e-4;
        }

        public override double ToBase(double value)
        {
            return value / 1.45037738e-4; ;
        }
    }
}
