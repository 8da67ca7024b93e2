/*
 * Acceleration unit in thousandths of g, converting to and from metres per second squared.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class MilliGravities : Unit
    {
        internal MilliGravities(UnitCategory category)
            : base (category)
        { type = UnitCatalogue.UnitTypes.MilliGravities; }

        public override string Name { get { return "milligravities"; } }
        public override String Description { get { return "Acceleration in milligravities"; } }
        public override String Symbol { get { return "mG"; } }

        /// <summary>
        /// 0.00981 m/s² per mG; FromBase divides, e.g. 0.0981 m/s² gives 10 mG, and ToBase
        /// multiplies back.
        /// </summary>
        private const double reverseConversionFactor = 9.81 / 1000;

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
