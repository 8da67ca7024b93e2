/*
 * Holds one aperture record: a free-text source and interpreter, both starting empty, plus a
 * distance created in metres that callers can read but not replace.
 */
using System;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;
using FENVITEC.IP.Utils;
using FENVITEC.IP.ImageAnalysis.Data.Primitives;

namespace FENVITEC.IP.ImageAnalysis.Data.DataTypes
{
	[Serializable]
	public class Aperture
	{
		public string Source
		{
			get
			{
				return this.source;
			}
			set
			{
				this.source = value;
			}
		}

		public Scalar Distance
		{
			get
			{
				return this.distance;
			}
		}
		
		public string Interpreter
		{
			get
			{
				return this.interpreter;
			}
			set
			{
				this.interpreter = value;
			}
		}

		protected string source = "";

		/// <summary>
		/// Static, so one metres unit is looked up once and shared by every instance's distance.
		/// </summary>
		private static Unit metres = FENVITEC.IP.Units.UnitCatalogue.GetUnit(FENVITEC.IP.Units.UnitCatalogue.UnitTypes.Metres);
        
		protected Scalar distance = new Scalar(Aperture.metres);

		protected string interpreter = "";
	}
}
