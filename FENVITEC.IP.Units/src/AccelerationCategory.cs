/*
 * Groups the acceleration units and resolves unit strings to them. Metres per second squared is
 * added first, so BaseUnit returns it and every other unit converts through it with ToBase and
 * FromBase. Strings are matched by their first letter after trimming and lower-casing, and
 * anything unmatched falls back to metres per second squared.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class AccelerationCategory : UnitCategory
    {
        /// <summary>
        /// Initialises a new instance of the acceleration class.
        /// </summary>
        internal AccelerationCategory()
        {
            this.type = UnitCatalogue.UnitCategories.Acceleration;
            // Must stay first: BaseUnit returns units[0], and the other units' factors are
            // relative to it.
            this.units.Add(new MetresPerSecondSquared(this)); //Base unit
            this.units.Add(new Gravities(this));
            this.units.Add(new FeetPerSecondPerSecond(this));
            this.units.Add(new MilliGravities(this));
        }

        public override String Name { get { return "Acceleration"; } }
        public override String Description { get { return "Acceleration measurements"; } }



        public override Unit GetUnitFromString(string unitStr)
        {
            return GetUnitFromString(unitStr, UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.MetresPerSecondSquared));
        }

        public override bool TryUnitFromString(string unitStr, out Unit outUnit)
        {
            outUnit = null;

            if (unitStr != null)
            {
                unitStr = unitStr.Trim().ToLower();
                // Checked before the "m" prefix so that "mG" (lower-cased to "mg") gives
                // milligravities rather than metres per second squared.
                if (unitStr.Equals("mg", StringComparison.CurrentCultureIgnoreCase))
                {
                    outUnit = GetUnit(UnitCatalogue.UnitTypes.MilliGravities);
                }
                else if (unitStr.StartsWith("m"))
                {
                    outUnit = GetUnit(UnitCatalogue.UnitTypes.MetresPerSecondSquared);
                }
                else if (unitStr.StartsWith("g"))
                {
                    outUnit = GetUnit(UnitCatalogue.UnitTypes.Gravities);
                }
                else if (unitStr.StartsWith("f"))
                {
                    outUnit = GetUnit(UnitCatalogue.UnitTypes.FeetPerSecondPerSecond);
                }
            }

            // False for null or for any other first letter, e.g. "km".
            return outUnit != null;
        }
    }
}
