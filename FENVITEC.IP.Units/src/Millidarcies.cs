/*
 * Converts between millidarcies and darcies, the internal permeability unit. FromBase multiplies
 * by 1000 and ToBase divides, so 0.25 D becomes 250 mD and 250 mD comes back as 0.25 D.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class Millidarcies : Unit
    {
        internal Millidarcies(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.Millidarcies;
        }

        public override string Name
        {
            get { return "millidarcies"; }
        }

        public override string Description
        {
            get { return "Permeability in millidarcies"; }
        }

        public override string Symbol
        {
			get { return "mD"; }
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
