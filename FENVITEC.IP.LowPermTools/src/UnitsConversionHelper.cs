using System;
using System.Collections.Generic;

namespace FENVITEC.IP.LowPermTools
{
    public static class UnitsConversionHelper
    {
        /// <summary>
        /// Attempts to convert a non-SI unit to an SI unit.
        /// The returned bool value indicates whether or not the input unit was in the lookup.
        /// </summary>
        /// <param name="unitToConvert">The non-SI unit to convert into an SI unit.</param>
        /// <param name="siUnit">The SI unit.</param>
        /// <returns>A bool indicating whether or not the input unit was in the lookup.</returns>
        public static bool TryConvertToSiUnit(Units units, string unitToConvert, out string correctedUnitToConvert, out string siUnit)
        {
            // A null unitToConvert throws here. Surrounding spaces are removed because the lookups
            // match whole strings only.
            unitToConvert = unitToConvert.Trim();
            // Spelling variants are mapped first so that, for example, "deg. F" becomes "F" and
            // then finds "C" in the SI lookup; the variant lookup is case-insensitive, so "FEET"
            // also becomes "ft".
            correctedUnitToConvert = unitVariationsLookup.ContainsKey(unitToConvert) ? unitVariationsLookup[unitToConvert] : unitToConvert;
            if (nonSiToSiLookup.ContainsKey(correctedUnitToConvert))
            {
                siUnit = nonSiToSiLookup[correctedUnitToConvert];
                return true;
            }
            // When no SI counterpart is known, the corrected label is passed back unchanged, so
            // callers still get a usable unit string.
            siUnit = correctedUnitToConvert;
            return false;
        }

        /// <summary>
        /// Every value here must be a key of nonSiToSiLookup, or the variant will fail to convert.
        /// </summary>
        static readonly Dictionary<string, string> unitVariationsLookup = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "feet", "ft" },
            { "deg F", "F" },
            { "deg.F", "F" },
            { "deg. F", "F" },
            { "scf/stb", "ft3/bbl" }
        };

        static readonly Dictionary<string, string> nonSiToSiLookup = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "ft", "m" },
            { "scf/ton", "cm3/g" },
            { "psia", "kpaa" },
            { "Mscf/acre*ft", "m3/m3" },
            { "bbl/acre*ft", "m3/m3" },
            { "Bft3", "hm3" },
            { "MMbbl", "hm3" },
            { "F", "C" },
            { "api", "g/cm3" },
            { "bbl/MMft3", "m3/m3" },
            { "ft3/bbl", "m3/m3" },
            { "acre", "km2" }
        };
    }
}
