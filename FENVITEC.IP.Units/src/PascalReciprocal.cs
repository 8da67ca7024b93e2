/*
 * Compressibility unit in 1/Pa, converting from the micro-sip base by a fixed factor.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class PascalReciprocal : Unit
    {
        internal PascalReciprocal(UnitCategory category)
            : base(category)
        { type = UnitCatalogue.UnitTypes.PascalReciprocal; }

        public override string Name { get { return "1/Pa"; } }
        public override String Description { get { return "Compressibility in 1 per Pa"; } }
        public override String Symbol { get { return "1/Pa"; } }

        /// <summary>
        /// One hundred-thousandth of the 1/bar factor, e.g. 1 μsip gives 1.45037738e-10 1/Pa;
        /// ToBase divides by the same number.
        /// </summary>
        public override double FromBase(double value)
        {
            return value * 1.45037738e-10;
        }

        public override double ToBase(double value)
        {
            return value / 1.45037738e-10;
        }
    }
}
