/*
 * Wraps a single scalar with a free-text comment, so any quantity can be stored as a measurement.
 * The scalar defaults to metres unless a unit is passed to the constructor, and its string form is
 * just the scalar's.
 */
using System;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;
using FENVITEC.IP.Utils;

namespace FENVITEC.IP.ImageAnalysis.Data.Measurements
{
	[Serializable]
	public class CustomScalar : Measurement
    {
		/// <summary>
		/// This initialiser can use the static metres field declared below it, because static
		/// fields are set before any instance is built.
		/// </summary>
		protected Scalar scalar = new Scalar(CustomScalar.metres);

		private static Unit metres = FENVITEC.IP.Units.UnitCatalogue.GetUnit(FENVITEC.IP.Units.UnitCatalogue.UnitTypes.Metres);

		protected string comment = "";

		public CustomScalar()
        {
        }

		public CustomScalar(Unit unit)
		{
			// The scalar is first built in metres, and then its unit is replaced with the one
			// given.
			this.scalar.Unit = unit;
		}

		public Scalar Scalar
        {
            get
            {
                return this.scalar;
            }
        }

		public string Comment
        {
            get
            {
                return this.comment;
            }
			set
            {
                this.comment = value;
            }
        }

		public override string ToString()
		{
			return this.scalar.ToString();
		}
    }
}
