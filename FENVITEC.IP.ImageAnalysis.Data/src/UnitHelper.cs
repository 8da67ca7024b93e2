using FENVITEC.IP.Units;
using FENVITEC.IP.API;
using FENVITEC.IP.Utils;

namespace FENVITEC.IP.ImageAnalysis.Data
{
	public abstract class UnitHelper
	{
		private static UnitCategory lengthCategory = null;
		private static Unit feetInches = null;

		/// <summary>
		/// The default unit and the length category are resolved once, when the class is first
		/// used.
		/// </summary>
		static UnitHelper() 
		{
			feetInches = FENVITEC.IP.Units.UnitCatalogue.GetUnit(FENVITEC.IP.Units.UnitCatalogue.UnitTypes.FeetInches);
			lengthCategory = FENVITEC.IP.Units.UnitCatalogue.GetCategory(FENVITEC.IP.Units.UnitCatalogue.UnitCategories.Length);
		}

		/// <summary>
		/// Gets the depth unit of the well that holds the curve, 
		/// falling back to feet and inches.
		/// </summary>
		/// <param name="curve"></param>
		/// <returns></returns>
		public static Unit GetWellDepthUnit(ICurve curve)
		{
			return GetWellDepthUnit(curve.CurveSet.Well);
		}

		/// <summary>
		/// Gets the depth unit of the well that holds the curve, 
		/// falling back to the given default unit.
		/// </summary>
		/// <param name="curve"></param>
		/// <param name="defaultUnit"></param>
		/// <returns></returns>
		public static Unit GetWellDepthUnit(ICurve curve, Unit defaultUnit)
		{
			return GetWellDepthUnit(curve.CurveSet.Well, defaultUnit);
		}

		public static Unit GetWellDepthUnit(ICurveSet curveSet)
		{
			return GetWellDepthUnit(curveSet.Well);
		}

		public static Unit GetWellDepthUnit(ICurveSet curveSet, Unit defaultUnit)
		{
			return GetWellDepthUnit(curveSet.Well, defaultUnit);
		}

		/// <summary>
		/// Falls back to feet and inches when the unit string is not recognised.
		/// </summary>
		public static Unit GetWellDepthUnit(IWell well)
		{
			return GetWellDepthUnit(well, feetInches);
		}

		/// <summary>
		/// Uses the depth curve of the well's default curve set, not the curve set passed to the
		/// overloads above, so the unit comes from that curve. A null well, curve set or depth
		/// curve throws.
		/// </summary>
		public static Unit GetWellDepthUnit(IWell well, Unit defaultUnit)
		{
			return lengthCategory.GetUnitFromString(well.DefaultCurveSet.DepthCurve.Units, defaultUnit);
		}

		/// <summary>
		/// Converts a curve's units attribute into a FENVITEC.IP.Units.Unit object
		/// </summary>
		/// <param name="curve"></param>
		/// <param name="defaultUnit"></param>
		/// <returns>FENVITEC.IP.Units.Unit which represents the curve's units</returns>
		public static Unit GetCurveLengthUnit(ICurve curve, Unit defaultUnit)
		{
			return lengthCategory.GetUnitFromString(curve.Units, defaultUnit);
		}
	}
}
