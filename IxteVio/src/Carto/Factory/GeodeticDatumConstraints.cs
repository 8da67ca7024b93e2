/*
 * Holds the optional filters for a geodetic datum search: ellipsoid, prime meridian, area of use
 * and realization epoch. Each is set and read through a plain property with no checks, so a filter
 * left unset stays null.
 */
using System;

namespace IxteVio.Carto.Factory
{
	/// <summary>Defines restrictions for datums.</summary>
	public class GeodeticDatumConstraints
		: SearchConstraints
	{
		private EllipsoidConstraints m_ellipsoid;

		private PrimeMeridianConstraints m_primeMeridian;

		private AreaConstraints m_areaOfUse;

		/// <summary>
		/// The epoch is kept as given, as a string, and is never parsed here.
		/// </summary>
		private System.String m_realizationEpoch;

        /// <summary>The ellipsoid.</summary>
		public  EllipsoidConstraints Ellipsoid
		{
			get { return this.m_ellipsoid; }
			set { this.m_ellipsoid = value; }
		}

        /// <summary>The prime meridian.</summary>
		public  PrimeMeridianConstraints PrimeMeridian
		{
			get { return this.m_primeMeridian; }
			set { this.m_primeMeridian = value; }
		}

        /// <summary>The area of use.</summary>
        public AreaConstraints AreaOfUse
		{
			get { return this.m_areaOfUse; }
			set { this.m_areaOfUse = value; }
		}

        /// <summary>The realization epoch.</summary>
		public System.String RealizationEpoch
		{
			get { return this.m_realizationEpoch; }
			set { this.m_realizationEpoch = value; }
		}
	}
}
