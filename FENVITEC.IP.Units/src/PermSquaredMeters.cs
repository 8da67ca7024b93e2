/*
 * Converts permeability between darcies, the internal unit, and square metres, using 9.869233e-13
 * square metres per darcy.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable()]
    public class PermSquaredMeters : Unit
    {
        internal PermSquaredMeters(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.PermSquaredMeters;
        }

        public override string Name
        {
            get { return "square metres"; }
        }

        public override string Description
        {
            get { return "Permeability in square metres"; }
        }

        public override string Symbol
        {
            get { return "m²"; }
        }

        public override double FromBase(double value)
        {
            // The factor is rebuilt with Math.Pow on every call. FromBase turns 2 D into
            // 1.9738466e-12 m², and ToBase divides by the same product to get back to darcies.
            return value * (9.869233 * Math.Pow(10, -13));
        }

        public override double ToBase(double value)
        {
            return value / (9.869233 * Math.Pow(10, -13));
        }


    }
}
