using System.Diagnostics.CodeAnalysis;

namespace Callemex.Projection
{
    /// <summary>
    /// Represent the point style i.e eastings/northings or lat/long
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames")]
    public enum PointStyle
    {
        /// <summary>
        /// Easting Northing point styles
        /// </summary>
        XY,
        /// <summary>
        /// Lat long point style
        /// </summary>
        LatLong
    }
}
