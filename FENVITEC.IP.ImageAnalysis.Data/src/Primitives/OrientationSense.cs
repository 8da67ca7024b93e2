using System;

using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.ImageAnalysis.Data.Primitives
{
	/// <summary>
	/// An OrientationSense is used to indicate the orientation of the data
	/// </summary>
	[Serializable]
	public class OrientationSense : Sense {

		/// <summary>
		/// Constructor
		/// </summary>
		public OrientationSense() : base(SenseCategories.ImageOrientation, Senses.Undefined) {
		}
	}
}
