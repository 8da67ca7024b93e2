/*
 * Converts between grams and kilograms, the internal mass unit (Kilograms converts by identity).
 * FromBase multiplies by 1000 and ToBase divides, so 1500 g becomes 1.5 kg and 1.5 kg comes back
 * as 1500 g.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class Grams : Unit
    {
        internal Grams(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.Grams;
        }

        public override string Name
        {
            get { return "grams"; }
        }

        public override string Description
        {
            get { return "Mass in grams"; }
        }

        public override string Symbol
        {
			get { return "g"; }
        }

        public override double FromBase(double value)
        {
            return value * 1000;
        }

        public override double ToBase(double value)
        {
            return value / 1000;
        }

        
    }
}
