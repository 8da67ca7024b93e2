using System;
using FENVITEC.IP.Units;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.ImageAnalysis.Data.Primitives;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;

namespace FENVITEC.IP.ImageAnalysis.Data.Measurements
{
    /// <summary>
    /// A measurement of a geological feature.
    /// </summary>
	[Serializable]
	public abstract class Measurement : IValue
    {
        /// <summary>
        /// Subclasses must supply their own text form.
        /// </summary>
        public abstract override string ToString();
    }
}
