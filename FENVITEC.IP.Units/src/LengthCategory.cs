/*
 * Holds eleven length units and maps unit strings to them by prefix. The GetUnitFromString
 * override passes the Feet unit as the second argument to the base overload. TryUnitFromString
 * trims and lowercases its input, then tries the prefixes in a fixed order. Some prefixes resolve
 * to units fetched from the catalogue's Time category, so the returned unit can belong to Time
 * rather than Length.
 */
using System;
using UnitCategories = FENVITEC.IP.Units.UnitCatalogue.UnitCategories;
using UnitTypes = FENVITEC.IP.Units.UnitCatalogue.UnitTypes;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class LengthCategory : UnitCategory
    {
        internal LengthCategory()
        {
            type = UnitCatalogue.UnitCategories.Length;
            units.Add(new Metre(this));
            units.Add(new Millimetres(this));
            units.Add(new Centimetres(this));
            units.Add(new Decimetres(this));
            units.Add(new Kilometres(this));
            units.Add(new Inches(this));
            units.Add(new DecimalFeet(this));
            units.Add(new FeetInches(this));
            units.Add(new Yards(this));
            units.Add(new Miles(this));
            units.Add(new DeciInch(this));
        }

        public override string Name
        {
            get { return "Length"; }
        }

        public override string Description
        {
            get { return "Length measurements"; }
        }

        public override Unit GetUnitFromString(string unitStr)
        {
            return GetUnitFromString(unitStr, GetUnit(UnitTypes.Feet));
        }

        public override bool TryUnitFromString(string unitStr, out Unit outUnit)
        {
            outUnit = null;
            if (unitStr != null)
            {
                unitStr = unitStr.Trim().ToLower();

                // Order matters here: "f" and "'" are tested first, so "ft" and "feet" give Feet.
                // Next, "i" or a double quote gives Inches.
                if (unitStr.StartsWith("f") || unitStr.StartsWith("'"))
                {
                    outUnit = GetUnit(UnitTypes.Feet);
                }
                else if (unitStr.StartsWith("i") || unitStr.StartsWith("\""))
                {
                    outUnit = GetUnit(UnitTypes.Inches);
                }
                else if (unitStr.StartsWith("mm") || unitStr.StartsWith("millim"))
                {
                    outUnit = GetUnit(UnitTypes.Millimetres);
                }
                else if (unitStr.StartsWith("cm") || unitStr.StartsWith("cen"))
                {
                    outUnit = GetUnit(UnitTypes.Centimetres);                    
                }
                else if (unitStr.StartsWith("ms") || unitStr.StartsWith("millis"))
                {
                    outUnit = UnitCatalogue.GetCategory(UnitCategories.Time).GetUnit(UnitTypes.Milliseconds);
                }
                
                else if (unitStr.StartsWith("s"))
                {
                    outUnit = UnitCatalogue.GetCategory(UnitCategories.Time).GetUnit(UnitTypes.Seconds);
                }
                else if (unitStr.StartsWith("day") || unitStr.StartsWith("time"))
                {
                    outUnit = UnitCatalogue.GetCategory(UnitCategories.Time).GetUnit(UnitTypes.Days);
                }
                else if (unitStr == "mi" || unitStr.StartsWith("mile"))
                {
                    outUnit = GetUnit(UnitTypes.Miles);
                }
                else if (unitStr.StartsWith("m") && !unitStr.StartsWith("milli"))
                {
                    outUnit = GetUnit(UnitTypes.Metres);
                }
                else if (unitStr.StartsWith("0.1"))
                {
                    outUnit = GetUnit(UnitTypes.DeciInch);
                }
            }
            // Null or an unmatched string leaves outUnit null.
            return outUnit != null;
        }
    }
}
