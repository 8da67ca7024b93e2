/*
 * Base class for a named geodetic datum. ID is the string passed to prolat when handles are
 * defined.
 */
using System;

namespace FENVITEC.IP.ImageAnalysis.Data.Coordinates
{
	[Serializable()]
	public abstract class CoordinateDatum
	{
		public abstract string Name{get;}
		public abstract string ID{get;}

        /// <summary>
        /// Set by each subclass constructor; CoordinateCatalogue.GetDatum matches on it.
        /// </summary>
        internal CoordinateCatalogue.CoordinateDatums type;

		public override string ToString()
		{
			return Name;
		}
	}
}
