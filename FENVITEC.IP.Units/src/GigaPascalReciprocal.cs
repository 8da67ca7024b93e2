/*
 * Compressibility unit in 1/GPa, converting from the micro-sip base by a fixed factor.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class GigaPascalReciprocal : Unit
    {
        internal GigaPascalReciprocal(UnitCategory category)
            : base(category)
        { type = UnitCatalogue.UnitTypes.GigaPascalReciprocal; }

        public override string Name { get { return "1/GPa"; } }
        public override String Description { get { return "Compressibility in 1 per GPa"; } }
        public override String Symbol { get { return "1/GPa"; } }

        public override double FromBase(double value)
        {
            // This factor is ten thousand times the 1/bar factor, e.g. 1 μsip gives 0.145037738
            // 1/GPa; ToBase divides by the same number.
            return value * 1.45037738e-1;
        }
        public override double ToBase(double value)
        {
            return value / 1.45037738e-1;
        }
    }
}
