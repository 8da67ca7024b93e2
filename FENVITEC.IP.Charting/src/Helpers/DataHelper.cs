/*
 * Resolves a well's depth unit from its default depth curve and expresses depth scalars in that
 * unit.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.Charting.Helpers
{
    public class DataHelper
    {
        
        /// <summary>
        /// Length unit category, looked up once and shared by every call.
        /// </summary>
        private static UnitCategory length = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Length);

        public static Unit GetDepthUnitForWell(IWell well)
        {
            string depthCurveUnits = "";
            // When the well, its default curve set or its depth curve is null, the lookup is made
            // with empty unit text instead of throwing.
            if (well != null && well.DefaultCurveSet != null && well.DefaultCurveSet.DepthCurve != null)
            {
                depthCurveUnits = well.DefaultCurveSet.DepthCurve.Units;
            }
            return length.GetUnitFromString(depthCurveUnits);
        }

        /// <summary>
        /// Returns the scalar's numeric value expressed in the well's depth unit.
        /// </summary>
        public static double GetMeasuredDepthInWellsUnits(IWell well, Scalar depth)
        {
            Unit unit = GetDepthUnitForWell(well);
            return depth.GetValue(unit);
        }
    }
}
