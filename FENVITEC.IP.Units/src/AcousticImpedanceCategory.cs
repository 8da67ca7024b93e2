/*
 * Maps free-text unit strings onto the three acoustic impedance units this category owns. The
 * constructor sets the category type and registers the units. TryUnitFromString trims and
 * lowercases its input, then tests it against one pair of anchored regular expressions per unit.
 * Each pair accepts the density part and the velocity part in either order, joined by "*" or ".".
 * A match is resolved through UnitCatalogue.GetUnit rather than through the category's own
 * GetUnit.
 */
using System;
using System.Text.RegularExpressions;
using UnitCategories = FENVITEC.IP.Units.UnitCatalogue.UnitCategories;
using UnitTypes = FENVITEC.IP.Units.UnitCatalogue.UnitTypes;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class AcousticImpedanceCategory : UnitCategory
    {
        #region Misc
        /// <summary>
        /// Every pattern is anchored at both ends and allows no spaces, so "kg/m3 * m/s" matches
        /// none of them. Only lowercase spellings are listed because the input is lowercased before
        /// testing.
        /// </summary>
        const string kilogramsPerCubicMetreByMetresPerSecondRegEx1 = @"^(kg/m³|kg/m3){1}(\*|\.){1}(m/sec|m/s){1}$";
        const string kilogramsPerCubicMetreByMetresPerSecondRegEx2 = @"^(m/sec|m/s){1}(\*|\.){1}(kg/m³|kg/m3){1}$";
        const string gramsPerCubicCmByMetresPerSecondRegEx1 = @"^(gm/cc|g/cc|gm/c³|g/cm³|gm/c3|g/cm3){1}(\*|\.){1}(m/sec|m/s){1}$";
        const string gramsPerCubicCmByMetresPerSecondRegEx2 = @"^(m/sec|m/s){1}(\*|\.){1}(gm/cc|g/cc|gm/c³|g/cm³|gm/c3|g/cm3){1}$";
        const string gramsPerCubicCmByKmPerSecondRegex1 = @"^(gm/cc|g/cc|gm/c³|g/cm³|gm/c3|g/cm3){1}(\*|\.){1}(km/sec|km/s){1}$";
        const string gramsPerCubicCmByKmPerSecondRegex2 = @"^(km/sec|km/s){1}(\*|\.){1}(gm/cc|g/cc|gm/c³|g/cm³|gm/c3|g/cm3){1}$";

        #endregion

        internal AcousticImpedanceCategory()
        {
            type = UnitCatalogue.UnitCategories.AcousticImpedance;
            units.Add(new KilogramsPerCubicMetreByMetresPerSecond(this));
            units.Add(new GramsPerCubicCentimetreByMetresPerSecond(this));
            units.Add(new GramsPerCubicCentimetreByKilometresPerSecond(this));
        }

        public override string Name
        {
            get { return "Acoustic Impedance"; }
        }

        public override string Description
        {
            get { return "Acoustic Impedance measurements"; }
        }

        public override bool TryUnitFromString(string unitStr, out Unit outUnit)
        {
            outUnit = null;

            if (unitStr != null)
            {
                unitStr = unitStr.Trim().ToLower();
                // Example: " KG/M3.M/S " becomes "kg/m3.m/s" and matches the first pattern.
                // "m/s*g/cc" fails both kilogram patterns and is caught by the second
                // grams-per-metre pattern.
                if (Regex.IsMatch(unitStr, kilogramsPerCubicMetreByMetresPerSecondRegEx1) || Regex.IsMatch(unitStr, kilogramsPerCubicMetreByMetresPerSecondRegEx2))
                {
                    outUnit = UnitCatalogue.GetUnit(UnitTypes.KilogramsPerCubicMetreByMetresPerSecond);
                }
                else if (Regex.IsMatch(unitStr, gramsPerCubicCmByMetresPerSecondRegEx1) || Regex.IsMatch(unitStr, gramsPerCubicCmByMetresPerSecondRegEx2))
                {
                    outUnit = UnitCatalogue.GetUnit(UnitTypes.GramsPerCubicCentimetreByMetresPerSecond);
                }
                else if (Regex.IsMatch(unitStr, gramsPerCubicCmByKmPerSecondRegex1) || Regex.IsMatch(unitStr, gramsPerCubicCmByKmPerSecondRegex2))
                {
                    outUnit = UnitCatalogue.GetUnit(UnitTypes.GramsPerCubicCentimetreByKilometresPerSecond);
                }
            }

            // Null or unmatched input leaves outUnit null, and the boolean result is read from
            // that.
            return outUnit != null;
        }
    }
}
