using System;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;
using FENVITEC.IP.Utils;

namespace FENVITEC.IP.ImageAnalysis.Data.DataTypes
{
	[Serializable]
	public class FluidConductivity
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
		public Scalar Conductivity
		{
			get
			{
				return this.conductivity;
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

		private static Unit md = FENVITEC.IP.Units.UnitCatalogue.GetUnit(FENVITEC.IP.Units.UnitCatalogue.UnitTypes.General);
        
		/// <summary>
		/// The conductivity is a plain number of millidarcy per centipoise: the units hold no
		/// such unit.
		/// </summary>
		protected Scalar conductivity = new Scalar(md);

		protected string interpreter = "";
	}
}
