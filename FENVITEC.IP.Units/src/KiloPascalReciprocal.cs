/*
 * Compressibility unit in 1/kPa, converting from the micro-sip base by a fixed factor.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class KiloPascalReciprocal : Unit
    {
        internal KiloPascalReciprocal(UnitCategory category)
            : base(category)
        { type = UnitCatalogue.UnitTypes.KiloPascalReciprocal; }

        public override string Name { get { return "1/kPa"; } }
        public override String Description { get { return "Compressibility in 1 per kPa"; } }
        public override String Symbol { get { return "1/kPa"; } }

        /// <summary>
        /// One hundredth of the 1/bar factor, e.g. 1 μsip gives 1.45037738e-7 1/kPa; ToBase divides
        /// by the same number.
        /// </summary>
        public override double FromBase(double value)
        {
            return value * 1.45037738e-7;
        }

        public override double ToBase(double value)
        {
            return value / 1.45037738e-7;
        }
    }
}
