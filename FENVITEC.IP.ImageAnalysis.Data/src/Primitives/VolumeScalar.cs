using FENVITEC.IP.Units;
using FENVITEC.IP.Measurements;


namespace FENVITEC.IP.ImageAnalysis.Data.Primitives
{
	/// <summary>
	/// A Scalar for storing volume values. It has litres units
	/// </summary>
	public class VolumeScalar:Scalar {

		/// <summary>
		/// Constructor
		/// </summary>
		public VolumeScalar() : base(litres) {}

		/// <summary>
		/// The litre unit is looked up once and shared by every VolumeScalar instance.
		/// </summary>
		private static Unit litres = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Volume);
	}
}
