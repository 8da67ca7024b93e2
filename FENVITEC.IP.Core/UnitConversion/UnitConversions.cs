using FENVITEC.IP.Units;

namespace FENVITEC.IP.Core.UnitConversion
{
    /// <summary>
    /// Conversions between the unit strings the program stores with its values.
    /// </summary>
    public static class UnitConversions
    {
        /// <summary>
        /// Converts a density or pressure gradient between unit strings: psi/ft, gm/cc (g/cc, sg),
        /// ppg (lbs/gal, lb/gal), bar/m and kg/m3 (a thousandth of gm/cc); a fluid of 1 gm/cc
        /// gives 0.4335 psi/ft and 8.345 ppg. An unknown unit string gives NaN.
        /// </summary>
        public static float Den_Convert(float value, string fromUnits, string toUnits)
        {
            double scaledValue = value;
            Unit from = GradientUnit(fromUnits, ref scaledValue, true);
            Unit to = GradientUnit(toUnits, ref scaledValue, false);
            if (from == null || to == null)
                return float.NaN;
            return (float)from.ToUnit(to, scaledValue);
        }

        private static Unit GradientUnit(string units, ref double value, bool isSource)
        {
            string text = (units ?? "").Trim().ToLower();
            if (text == "kg/m3")
            {
                // kg/m3 is read as gm/cc scaled by 1000.
                value = isSource ? value / 1000.0 : value * 1000.0;
                text = "gm/cc";
            }
            Unit unit;
            return UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.PressureGradient).TryUnitFromString(text, out unit) ? unit : null;
        }
    }
}
