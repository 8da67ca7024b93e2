/*
 * Describes one fill material: its name, an optional volume fraction and a relative age held in
 * years. The fraction setter is the only validation, and it rejects values outside the closed
 * range 0 to 1.
 */
using System;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;
using FENVITEC.IP.Utils;

namespace FENVITEC.IP.ImageAnalysis.Data.DataTypes
{
	[Serializable]
	public class FillMaterial
	{
		public string Material
		{
			get
			{
				return this.material;
			}
			set
			{
				this.material = value;
			}
		}
		public double? VolumetricPercentage
		{
			get
			{
				return this.volumetricPercentage;
			}
			set
			{
				// The explicit null test is needed because comparisons with a null double? are
				// false. Null clears the value; 0.25 is kept, while 25 throws even though the
				// property is named a percentage.
				if ((value >= 0.0 && value <= 1.0) || value == null)
				{
					this.volumetricPercentage = value;
				}
				else
				{
					// The value cannot be null here, because null was accepted above.
					throw new DataException("VolumetricPercentage (" + value.ToString() + ") out of range. Value must be ≥ 0.0 and ≤ 1.0");
				}
			}
		}
		public Scalar RelativeAge
		{
			get
			{
				return this.relativeAge;
			}
		}

		protected string material = "";

		protected double? volumetricPercentage = null;

		private static Unit years = FENVITEC.IP.Units.UnitCatalogue.GetUnit(FENVITEC.IP.Units.UnitCatalogue.UnitTypes.Years);
        
		/// <summary>
		/// The age starts in the shared years unit.
		/// </summary>
		protected Scalar relativeAge = new Scalar(FillMaterial.years);
	}
}
