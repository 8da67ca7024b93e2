/*
 * Base acceleration unit: its conversions are identities, and every other acceleration unit's
 * factor converts to or from it.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class MetresPerSecondSquared : Unit
    {
        internal MetresPerSecondSquared(UnitCategory category)
            : base (category)
        { type = UnitCatalogue.UnitTypes.MetresPerSecondSquared; }

        public override string Name { get { return "metres per second squared"; } }
        public override String Description { get { return "Acceleration in metres per second squared"; } }
        public override String Symbol { get { return "m/s2"; } }

        /// <summary>
        /// Identity, so ToUnit from this unit hands the value unchanged to the target's FromBase.
        /// </summary>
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
