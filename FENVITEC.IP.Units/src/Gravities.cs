/*
 * Acceleration unit in multiples of g, converting to and from metres per second squared.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class Gravities : Unit
    {
        internal Gravities(UnitCategory category)
            : base (category)
        { type = UnitCatalogue.UnitTypes.Gravities; }

        public override string Name { get { return "gravities"; } }
        public override String Description { get { return "Acceleration in gravities"; } }
        public override String Symbol { get { return "g"; } }

        /// <summary>
        /// Metres per second squared in one g; FromBase divides by it, e.g. 19.62 m/s² gives 2 g.
        /// </summary>
        private const double reverseConversionFactor = 9.81;

        public override double FromBase(double value)
        {
            return value / reverseConversionFactor;
        }

        public override double ToBase(double value)
        {
            return value * reverseConversionFactor;
        }
    }
}
