/*
 * Ohm metres are the only resistivity unit that ResistivityCategory registers, and both
 * conversions are identities. Every value passes through unchanged, including NaN and infinities.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable()]
    public class OhmMetres : Unit
    {
        internal OhmMetres(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.OhmMetres;
        }

        public override string Name
        {
            get { return "ohm metres"; }
        }

        public override string Description
        {
            get { return "Resistivity in ohms metres"; }
        }

        public override string Symbol
        {
			get { return "ohm.m"; }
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
