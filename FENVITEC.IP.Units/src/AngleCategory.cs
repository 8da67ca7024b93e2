/*
 * Groups the angle units and maps unit strings to them. Degrees is added first and so is BaseUnit.
 * The degrees-minutes and degrees-minutes-seconds units convert by identity, so all angle values
 * pass through decimal degrees. Parsing picks a unit from the first character of the trimmed,
 * lower-cased string.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class AngleCategory : UnitCategory
    {
        //Constructors
        /// <summary>
        /// Initialises a new instance of the Angle class.
        /// </summary>
        internal AngleCategory()
        {
            this.type = UnitCatalogue.UnitCategories.Angle;
            // Must stay first, as BaseUnit returns units[0].
            units.Add(new Degrees(this)); //Base unit
            units.Add(new DegreesMinutes(this));
            units.Add(new DegreesMinutesSeconds(this));
            units.Add(new Radians(this));
            units.Add(new Gradians(this));
        }

        public override String Name { get { return "Angle"; } }
        public override String Description { get { return "Angular measurements"; } }

        public override Unit GetUnitFromString(string unitStr)
        {
            return GetUnitFromString(unitStr, UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Degrees));
        }

        public override bool TryUnitFromString(string unitStr, out Unit outUnit)
        {
            outUnit = null;
            if (unitStr != null)
            {
                unitStr = unitStr.Trim().ToLower();
                // Any "d" string, including "dm" and "dms", resolves to plain degrees; null or
                // unmatched input gives false, and GetUnitFromString then falls back to degrees.
                if (unitStr.StartsWith("d") || unitStr.StartsWith("°"))
                {
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Degrees);
                }
                else if (unitStr.StartsWith("r"))
                {
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Radians);
                }
                else if (unitStr.StartsWith("g"))
                {
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Gradians);
                }
            }

            return outUnit != null;
        }
    }
}
