using System;

using FENVITEC.IP.Units;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.ImageAnalysis.Data.Primitives
{
	/// <summary>
	/// An age Scalar. A Scalar with million years units. Supports GUI interaction.
	/// </summary>
	[Serializable]
	public class AgeScalar:Scalar {

		/// <summary>
		/// Constructor
		/// </summary>
		public AgeScalar() : base(years) {}

		/// <summary>
		/// The mega-annum unit is looked up once and shared by every AgeScalar.
		/// </summary>
		private static Unit years = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.TimeMegaAnnum);
	}
}
