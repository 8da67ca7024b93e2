/*
 * Holds a computed stratigraphic throw: two 3D vectors, a slip sense and a throw distance in
 * metres. Every member is exposed through a getter only, so the objects built by the field
 * initialisers stay the ones callers see.
 */
using System;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;
using FENVITEC.IP.Utils;
using FENVITEC.IP.ImageAnalysis.Data.Primitives;

namespace FENVITEC.IP.ImageAnalysis.Data.DataTypes
{
	[Serializable]
	public class ComputedStratigraphicThrow
	{
		public Vector3D Vector1
		{
			get
			{
				return this.vector1;
			}
		}
		public Vector3D Vector2
		{
			get
			{
				return this.vector2;
			}
		}
		public Sense SlipSense
		{
			get
			{
				return this.slipSense;
			}
		}
		public Scalar StratigraphicThrow
		{
			get
			{
				return this.stratigraphicThrow;
			}
		}

		protected Vector3D vector1 = new Vector3D();
		protected Vector3D vector2 = new Vector3D();
		/// <summary>
		/// The slip sense starts as a fault-slip category with an undefined sense until something
		/// sets it.
		/// </summary>
		protected Sense slipSense = new Sense(Sense.SenseCategories.FaultSlip, Sense.Senses.Undefined);
		private static Unit metres = FENVITEC.IP.Units.UnitCatalogue.GetUnit(FENVITEC.IP.Units.UnitCatalogue.UnitTypes.Metres);
		/// <summary>
		/// The throw starts in the shared metres unit.
		/// </summary>
		protected Scalar stratigraphicThrow = new Scalar(ComputedStratigraphicThrow.metres);
	}
}
