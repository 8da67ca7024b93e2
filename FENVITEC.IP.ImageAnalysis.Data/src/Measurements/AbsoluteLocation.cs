/*
 * Locates a feature in absolute terms by a coordinate, and also relative to a named reference by a
 * 2D offset, a measured depth in metres and a travel time in seconds. The plain string forms show
 * only the coordinate. RelativeToString shows only the offset, adding the reference name on
 * request.
 */
using System;
using FENVITEC.IP.ImageAnalysis.Data.Primitives;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.Utils;
using FENVITEC.IP.Units;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;

namespace FENVITEC.IP.ImageAnalysis.Data.Measurements
{
	[Serializable]
	public class AbsoluteLocation : Location
	{
		public AbsoluteLocation()
		{
		}

		public Coordinate Coordinate
		{
			get
			{
				return this.coordinate;
			}
		}

		public Point2D RelativeLocation
		{
			get
			{
				return this.relativeLocation;
			}
		}

		public string RelativeReference
		{
			get
			{
				return this.relativeReference;
			}
			set
			{
				this.relativeReference = value;
			}
		}

		public Scalar MeasuredDepth
		{
			get
			{
				return this.measuredDepth;
			}
		}

		public Scalar TravelTime
		{
			get
			{
				return this.travelTime;
			}
		}

		public override string ToString()
		{
			// Only the coordinate is shown; the relative offset, depth and travel time are left
			// out.
			return coordinate.ToString();
		}

		public override string ToString(NumericFormat format)
		{
			return this.coordinate.ToString(format);
		}

		public string RelativeToString()
		{
			return this.RelativeToString(false);
		}

		public string RelativeToString(bool includeReference)
		{
			String str = this.relativeLocation.ToString();
			// The reference is appended only when asked for and not blank, for example "<offset>
			// from Marker A". Setting RelativeReference to null makes Trim throw here when
			// includeReference is true.
			if (includeReference && this.relativeReference.Trim() != "")
			{
				str = str + " from " + this.RelativeReference;
			}
			return str;
		}

		private static Unit metres = FENVITEC.IP.Units.UnitCatalogue.GetUnit(FENVITEC.IP.Units.UnitCatalogue.UnitTypes.Metres);

		private static Unit seconds = FENVITEC.IP.Units.UnitCatalogue.GetUnit(FENVITEC.IP.Units.UnitCatalogue.UnitTypes.Seconds);

		protected Coordinate coordinate = new Coordinate();

		protected Point2D relativeLocation = new Point2D();

		protected string relativeReference = "";

		/// <summary>
		/// Depth and travel time start in fixed units, metres and seconds, shared statically by all
		/// instances.
		/// </summary>
		protected Scalar measuredDepth = new Scalar(AbsoluteLocation.metres);

		protected Scalar travelTime = new Scalar(AbsoluteLocation.seconds);
	}
}
