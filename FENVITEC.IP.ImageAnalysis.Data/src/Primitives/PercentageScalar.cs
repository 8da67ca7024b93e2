using FENVITEC.IP.Units;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.ImageAnalysis.Data.Primitives
{
	/// <summary>
	/// A percentage Scalar. A percentage Scalar is between 0 and 100 and has units of percentage. Supports GUI interaction.
	/// </summary>
	public class PercentageScalar : Scalar {

		/// <summary>
		/// Constructor
		/// </summary>
		public PercentageScalar() : base(percentage) {}

		/// <summary>
		/// The percent unit is looked up once. Nothing in this class limits the value to 0 to 100.
		/// </summary>
		private static Unit percentage = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Percent);
	}
}
