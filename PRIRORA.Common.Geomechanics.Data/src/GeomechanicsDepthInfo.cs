/*
 * Holds the depth values for one geomechanics point, with a validity flag and the unit and
 * direction of the TVD. There is no constructor, so the doubles start at 0 rather than NaN.
 */
using PRIRORA.Common.Geomechanics.Data.Interfaces;
using FENVITEC.IP.Units;

namespace PRIRORA.Common.Geomechanics.Data
{
    public class GeomechanicsDepthInfo : IGeomechanicsDepthInfo
    {
        /// <summary>
        /// Defaults to false. Check it before using the TVD values, because their default of 0 is
        /// also a legal depth.
        /// </summary>
        public bool HasValidTVD { get; set; }
        public double TvdSsFt { get; set; }
        public double TvdKBFt { get; set; }
        public double TvdGLFt { get; set; }
        public double TvdSBFt { get; set; }
        public double TvdForOutputGradientsFt { get; set; }
        public string TvdUnit { get; set; }
        /// <summary>
        /// An int whose values are not interpreted in this class. It defaults to 0.
        /// </summary>
        public int TvdDepthDirection { get; set; }

        public double Depth { get; set; }
        public double DepthFt { get; set; }
        public double GeoWellTvdFt { get; set; }
    }
}
