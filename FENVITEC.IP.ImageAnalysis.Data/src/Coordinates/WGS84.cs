/*
 * The WGS84 datum; the same text serves as display name and as the ID passed to prolat.
 */
using System;

namespace FENVITEC.IP.ImageAnalysis.Data.Coordinates
{
	[Serializable()]
	public class WGS84 : CoordinateDatum
	{
		public WGS84()
		{
			this.type = CoordinateCatalogue.CoordinateDatums.WGS84;
		}

		public override string Name
		{
			get{return "WGS84";}
		}

		public override string ID
		{
			get{return "WGS84";}
		}
	}
}
