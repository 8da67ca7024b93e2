/*
 * Compressibility unit in 1/psi, converting from the micro-sip base by a power of ten.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class PsiReciprocal : Unit
    {
        /// <summary>
        /// One million; FromBase divides by it, e.g. 5 μsip gives 5e-6 1/psi, and ToBase multiplies
        /// back. The int is widened to double for the arithmetic.
        /// </summary>
        private int psiInOneMpsi = 1000000;

        internal PsiReciprocal(UnitCategory category)
            : base(category)
        { type = UnitCatalogue.UnitTypes.PsiReciprocal; }

        public override string Name { get { return "1/psi"; } }
        public override String Description { get { return "Compressibility in 1 per psi"; } }
        public override String Symbol { get { return "1/psi"; } }

        public override double FromBase(double value)
        {
            return value / psiInOneMpsi;
        }

        public override double ToBase(double value)
        {
            return value * psiInOneMpsi;
        }
    }
}
