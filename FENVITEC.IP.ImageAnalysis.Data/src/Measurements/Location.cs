using System;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Primitives;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Utils;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.ImageAnalysis.Data.Measurements
{
    /// <summary>
    /// A measurement of the location of a geological feature
    /// </summary>
	[Serializable]
	public abstract class Location : Measurement
    {
        /// <summary>
        /// Each location type must support formatted output.
        /// </summary>
        public abstract string ToString(NumericFormat format);
    }
}
