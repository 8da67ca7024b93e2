/*
 * Angle unit in radians, converting to and from degrees.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class Radians : Unit
    {
        /// <summary>
        /// Leaves category null and type at its default value.
        /// </summary>
        internal Radians()
            :base(){;}

        internal Radians(UnitCategory category)
            : base (category)
        { type = UnitCatalogue.UnitTypes.Radians; }

        public override string Name { get { return "radians"; } }
        public override String Description { get { return "Angle in radians"; } }
        public override String Symbol { get { return "rad"; } }

        /// <summary>
        /// π/180 radians per degree, e.g. 180° gives π; the reverse factor turns radians back into
        /// degrees.
        /// </summary>
        private const double conversionFactor = Math.PI / 180;
        private const double reverseConversionFactor = 180 / Math.PI;

        public override double FromBase(double value)
        {
            return value * conversionFactor;
        }

        public override double ToBase(double value)
        {
            return value * reverseConversionFactor;
        }
    }
}
