/*
 * Builds the resistivity category, which registers ohm metres as its only unit and uses the base
 * category's parsing of unit text.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable()]
    public class ResistivityCategory : UnitCategory
    {
        internal ResistivityCategory()
        {
            this.type = UnitCatalogue.UnitCategories.Resistivity;

            units.Add(new OhmMetres(this));
        }

        public override string Name
        {
            get { return "Resistivity"; }
        }

        public override string Description
        {
            get { return "Resistivity measurements"; }
        }
    }
}
