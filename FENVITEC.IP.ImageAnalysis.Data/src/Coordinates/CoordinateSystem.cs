/*
 * Base class for coordinate systems. It carries the enum type, a datum, and the unit values are
 * measured in, and subclasses supply formatting and conversion to and from the base system. ToBase
 * and FromBase exchange CoordinateHolder values with the base lat/long form, which lets any two
 * systems convert through that base.
 */
using System;

using FENVITEC.IP.Units;
using FENVITEC.IP.ImageAnalysis.Data.Primitives;

namespace FENVITEC.IP.ImageAnalysis.Data.Coordinates
{
	[Serializable()]
	public abstract class CoordinateSystem
	{
		#region protected members
		/// <summary>
		/// These defaults hold until a subclass constructor overwrites them. Both
		/// LatitudeAndLongitude and UTM set their own type and datum.
		/// </summary>
		protected CoordinateCatalogue.CoordinateSystems type = CoordinateCatalogue.CoordinateSystems.UTM;
		protected CoordinateDatum datum = new WGS84();
		/// <summary>
		/// Left unset here; each subclass constructor assigns it.
		/// </summary>
		internal Unit baseUnit;
		#endregion

		#region public members
		public abstract string Name{get;}
		public abstract string Description{get;}
		#endregion

		#region public methods
		public override string ToString()
		{
			return Name;
		}

		public CoordinateCatalogue.CoordinateSystems Type 
		{
			get{return this.type;}
		}

		public CoordinateDatum Datum
		{
			get{return this.datum;}
			set{this.datum = value;}
		}

		public abstract string ToString(Coordinate coordinate);
		public abstract string ToString(Coordinate coordinate, NumericFormat format);

        public abstract CoordinateConverter.CoordinateHolder ToBase(CoordinateConverter.CoordinateHolder coordinate);
        
        public abstract CoordinateConverter.CoordinateHolder FromBase(CoordinateConverter.CoordinateHolder coordinate);
		#endregion

		#region internal members
		public FENVITEC.IP.Units.Unit BaseUnit
		{
			get
			{
				return this.baseUnit;
			}
		}

		internal void IntialiseCoordinate(Coordinate coordinate)
		{
			// Forces the coordinate into this system's base unit, such as degrees or metres.
			coordinate.ForceUnit(this.BaseUnit);
		}
		#endregion
	}
}
