/*
 * Acceleration unit in feet per second squared, converting to and from metres per second squared.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class FeetPerSecondPerSecond : Unit
    {
        internal FeetPerSecondPerSecond(UnitCategory category)
            : base (category)
        { type = UnitCatalogue.UnitTypes.FeetPerSecondPerSecond; }

        public override string Name { get { return "feet per second per second"; } }
        public override String Description { get { return "Acceleration in feet per second per second"; } }
        public override String Symbol { get { return "ft/s/s"; } }

        /// <summary>
        /// The two factors are reciprocals (1 / 0.3048 ≈ 3.280839895), so a round trip gives back
        /// about the same value; e.g. 9.81 m/s² × 3.280839895 ≈ 32.185 ft/s².
        /// </summary>
        private const double conversionFactor = 3.280839895;
        private const double reverseConversionFactor = 0.3048;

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
