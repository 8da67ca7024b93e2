using FENVITEC.IP.Units;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.ImageAnalysis.Data.Primitives
{
	/// <summary>
	/// A Scalar for storing electrical conductivity values. It has ohms*metre units
	/// </summary>
	public class ConductivityScalar:Scalar {

		/// <summary>
		/// Constructor
		/// </summary>
		public ConductivityScalar() : base(ohmMetres) {}

		/// <summary>
		/// The electrical resistivity unit is looked up once and shared by every instance.
		/// </summary>
		private static Unit ohmMetres = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.ElectricalResistivity);
	}
}
