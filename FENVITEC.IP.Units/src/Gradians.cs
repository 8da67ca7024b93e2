/*
 * Angle unit in gradians, converting to and from degrees.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class Gradians : Unit
    {
        /// <summary>
        /// Leaves category null and type at its default value.
        /// </summary>
        internal Gradians()
            :base(){;}

        internal Gradians(UnitCategory category)
            : base (category)
        { type = UnitCatalogue.UnitTypes.Gradians; }

        public override string Name { get { return "grad"; } }
        public override String Description { get { return "Angle in gradians"; } }
        public override String Symbol { get { return "gon"; } }

        /// <summary>
        /// Ten gradians per nine degrees, e.g. 90° × 10/9 = 100 gon; the reverse factor undoes it.
        /// </summary>
        private const double conversionFactor = 10.0 / 9.0;
        private const double reverseConversionFactor = 9.0 / 10.0;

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
