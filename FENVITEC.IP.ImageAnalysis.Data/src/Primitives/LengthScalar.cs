using System;

using FENVITEC.IP.Units;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.ImageAnalysis.Data.Primitives
{
	/// <summary>
	/// A length Scalar. A Scalar with metres units. Supports GUI interactions.
	/// </summary>
	[Serializable]
	public class LengthScalar:Scalar {

		/// <summary>
		/// Constructor
		/// </summary>
		public LengthScalar() : base(metres) {}

		/// <summary>
		/// The length unit is looked up once and shared by every LengthScalar instance.
		/// </summary>
		private static Unit metres = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Length);
	}
}
