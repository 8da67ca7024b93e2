using FENVITEC.IP.Units;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.ImageAnalysis.Data.Primitives
{
	/// <summary>
	/// A Scalar for storing area values. It has m units (eg square meteres)
	/// </summary>
	public class AreaScalar:Scalar {

		/// <summary>
		/// Constructor
		/// </summary>
		public AreaScalar() : base(squareMetres) {}

		/// <summary>
		/// The area unit is looked up once and shared by every AreaScalar instance.
		/// </summary>
		private static Unit squareMetres = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Area);
	}
}
