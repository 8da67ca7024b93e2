/*
 * Identifies flowrate units in free text by prefix and separator tests. The GetUnitFromString
 * override passes cubic centimetres per second as the second argument to the base overload. The
 * constructor registers six units. TryUnitFromString lowercases the input, removes spaces, and
 * tries each unit's test in order, taking the first one that holds.
 */
using System;
using UnitCategories = FENVITEC.IP.Units.UnitCatalogue.UnitCategories;
using UnitTypes = FENVITEC.IP.Units.UnitCatalogue.UnitTypes;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class FlowrateCategory : UnitCategory
    {
        internal FlowrateCategory()
        {
            type = UnitCatalogue.UnitCategories.Flowrate;
            units.Add(new CubicCentimetresPerSecond(this));
            units.Add(new LitresPerSecond(this));
            units.Add(new LitresPerMinute(this));
            units.Add(new USGallonsPerMinute(this));
            units.Add(new CubicMetresPerSecond(this));
            units.Add(new BarrelsPerHour(this));
        }

        public override string Name
        {
            get { return "Flowrate"; }
        }

        public override string Description
        {
            get { return "Flowrate measurements"; }
        }

        public override Unit GetUnitFromString(string unitStr)
        {
            return GetUnitFromString(unitStr, UnitCatalogue.GetUnit(UnitTypes.CubicCentimetresPerSecond));
        }

        public override bool TryUnitFromString(string unitStr, out Unit outUnit)
        {
            outUnit = null;

            if (unitStr != null)
            {
                // Only space characters are removed, so "L / Min" becomes "l/min".
                unitStr = unitStr.ToLower().Replace(" ", "");
                // A "cc" or "cm" prefix wins before any time part is examined, so "cm3/min" also
                // gives cubic centimetres per second.
                if (unitStr.StartsWith("cc") || unitStr.StartsWith("cm"))
                {
                    outUnit = UnitCatalogue.GetUnit(UnitTypes.CubicCentimetresPerSecond);
                }
                else if (unitStr.StartsWith("l") && (unitStr.Contains("/s") || unitStr.Contains("\\s")))
                {
                    outUnit = UnitCatalogue.GetUnit(UnitTypes.LitresPerSecond);
                }
                else if (unitStr.StartsWith("l") && (unitStr.Contains("/m") || unitStr.Contains("\\m")))
                {
                    outUnit = UnitCatalogue.GetUnit(UnitTypes.LitresPerMinute);
                }
                else if ((unitStr.StartsWith("us") || unitStr.StartsWith("g")) && (unitStr.Contains("/m") || unitStr.Contains("\\m")))
                {
                    outUnit = UnitCatalogue.GetUnit(UnitTypes.USGallonsPerMinute);
                }
                else if (unitStr.StartsWith("bbl") && (unitStr.Contains("/h") || unitStr.Contains("\\h")))
                {
                    outUnit = UnitCatalogue.GetUnit(UnitTypes.BarrelsPerHour);
                }
                else if (unitStr.StartsWith("m") && (unitStr.Contains("/s") || unitStr.Contains("\\s")))
                {
                    outUnit = UnitCatalogue.GetUnit(UnitTypes.CubicMetresPerSecond);
                }
            }

            // Anything unmatched, including null and "m3/min", leaves outUnit null.
            return outUnit != null;
        }

    }
}
