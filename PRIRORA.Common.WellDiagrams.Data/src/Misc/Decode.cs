using FENVITEC.IP.Units;

namespace PRIRORA.Common.WellDiagrams.Data.Misc
{
    /// <summary>The system of units a depth curve is measured in.</summary>
    public enum CurveUnits
    {
        Unknown,
        Imperial,
        Metric
    }

    /// <summary>Reads unit symbols into the unit system they belong to.</summary>
    public static class Decode
    {
        /// <summary>
        /// Reads the symbol as a length unit of the unit catalogue: feet are Imperial, metres
        /// Metric, anything else (or nothing) Unknown.
        /// </summary>
        public static CurveUnits CurveUnits(string units)
        {
            Unit unit;
            UnitCategory length = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Length);
            if (length == null || !length.TryUnitFromString(units, out unit) || unit == null)
            {
                return Misc.CurveUnits.Unknown;
            }
            switch (unit.Type)
            {
                case UnitCatalogue.UnitTypes.Feet:
                    return Misc.CurveUnits.Imperial;
                case UnitCatalogue.UnitTypes.Metres:
                    return Misc.CurveUnits.Metric;
                default:
                    return Misc.CurveUnits.Unknown;
            }
        }
    }
}
