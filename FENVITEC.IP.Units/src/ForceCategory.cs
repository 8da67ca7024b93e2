/*
 * Registers six force units, from newtons to poundals, under the Force category type and gives the
 * category its name. It overrides no parsing method, so string lookup is left to UnitCategory.
 */
using System;
using UnitCategories = FENVITEC.IP.Units.UnitCatalogue.UnitCategories;
using UnitTypes = FENVITEC.IP.Units.UnitCatalogue.UnitTypes;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class ForceCategory : UnitCategory
    {
        /// <summary>
        /// The order of the units.Add calls is the order the units sit in the category's list.
        /// </summary>
        internal ForceCategory()
        {
            type = UnitCatalogue.UnitCategories.Force;
            units.Add(new Newtons(this));
            units.Add(new Dynes(this));
            units.Add(new KilogramForce(this));
            units.Add(new Kip(this));
            units.Add(new PoundForce(this));
            units.Add(new Poundal(this));
        }

        public override string Name
        {
            get { return "Force"; }
        }

        public override string Description
        {
            get { return "Force measurements"; }
        }
    }
}
