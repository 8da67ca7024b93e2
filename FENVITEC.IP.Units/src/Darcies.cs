/*
 * Darcies are the internal permeability unit, so both conversions return the value unchanged.
 * Millidarcies and PermSquaredMeters scale against darcies, so changing these identities would
 * shift every permeability conversion.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class Darcies : Unit
    {
        internal Darcies(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.Darcies;
        }

        public override string Name
        {
            get { return "darcies"; }
        }

        public override string Description
        {
            get { return "Permeability in darcies"; }
        }

        public override string Symbol
        {
			get { return "D"; }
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
