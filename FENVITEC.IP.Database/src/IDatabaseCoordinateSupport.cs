using FENVITEC.IP.API;

namespace FENVITEC.IP.Database
{
    /// <summary>
    /// Coordinate behaviour for a database. When a Fixed flag is true, the matching Crs id is the
    /// system the database always uses.
    /// </summary>
    public interface IDatabaseCoordinateSupport
    {
        /// <summary>
        /// Updates the basic well summary information for a well (e.g., at open time).
        /// </summary>
        /// <param name="well"></param>
        /// <param name="geogDatum"></param>
        /// <param name="latitude"></param>
        /// <param name="longitude"></param>
        /// <param name="gridDatum"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        void SetPositionValues(IWell well,
            ICoordinateReferenceSystemDisplayObject geogDatum, string latitude, string longitude,
            ICoordinateReferenceSystemDisplayObject gridDatum, string x, string y);
        /// <summary>
        /// When true, the geographic system cannot be chosen by the user.
        /// </summary>
        bool DatabaseGeographicCrsFixed { get; }
        bool DatabaseGridCrsFixed { get; }
        int DatabaseGeographicCrsId { get; }
        int DatabaseGridCrsId { get; }
        bool SetDefaultDatum { get; }
    }
}
