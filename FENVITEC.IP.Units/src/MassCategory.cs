/*
 * Builds the mass category by tagging it as Mass and registering eight units, each created with
 * this category as its owner.
 */
using System;

namespace FENVITEC.IP.Units
{
    /// <summary>Mass catgegory</summary>
    [Serializable]
    public class MassCategory : UnitCategory
    {
        internal MassCategory()
        {
            this.type = UnitCatalogue.UnitCategories.Mass;

            // Kilograms go first; they are the identity-conversion unit that every other factor in
            // this list is relative to.
            units.Add(new Kilograms(this));
            units.Add(new Grams(this));
            units.Add(new Pounds(this));
            units.Add(new Ounces(this));
            units.Add(new Stones(this));
            units.Add(new MetricTons(this));
            units.Add(new LongTons(this));
            units.Add(new ShortTons(this));
        }

        public override string Name
        {
            get { return "Mass"; }
        }

        public override string Description
        {
            get { return "Mass measurements"; }
        }

      
    }
}
