/*
 * Compressibility unit in 1/bar, converting from the micro-sip base by a fixed factor.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class BarReciprocal : Unit
    {
        //  Constructors
        internal BarReciprocal(UnitCategory category)
            : base(category)
        { type = UnitCatalogue.UnitTypes.BarReciprocal; }

        public override string Name { get { return "1/bar"; } }
        public override String Description { get { return "Compressibility in 1 per bar"; } }
        public override String Symbol { get { return "1/bar"; } }

        public override double FromBase(double value)
        {
            // E.g. 2 μsip × 1.45037738e-5 = 2.90075476e-5 1/bar; the other reciprocal-pressure
            // units use the same digits shifted by powers of ten.
            return value * 1.45037738e-5;
        }

        public override double ToBase(double value)
        {
            return value / 1.45037738e-5;
        }
    }
}
