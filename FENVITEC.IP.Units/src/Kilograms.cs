/*
 * Kilograms are the internal mass unit, so both conversions are identities. Grams, pounds, ounces,
 * stones and the three tons all give their factors relative to kilograms, and MassCategory
 * registers this unit first.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class Kilograms : Unit
    {
        internal Kilograms(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.Kilograms;
        }

        public override string Name
        {
            get { return "kilograms"; }
        }

        public override string Description
        {
            get { return "Mass in kilograms"; }
        }

        public override string Symbol
        {
			get { return "kg"; }
        }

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
