using System;

using FENVITEC.IP.Units;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.ImageAnalysis.Data.Primitives
{
	/// <summary>
	/// An age Scalar, in million years. Supports GUI interaction.
	/// </summary>
	[Serializable]
	public class AgeScalar:Scalar {

		/// <summary>
		/// Constructor
		/// </summary>
		public AgeScalar() : base(years) {}

		/// <summary>
		/// The units hold no mega-annum unit, so the age is a plain number of million years.
		/// </summary>
		private static Unit years = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.General);
	}
}
