using Callemex.Geometry;
using System.Collections.ObjectModel;

namespace Callemex.Projection
{
    /// <summary>
    /// Converts point batches between a project CRS and an external CRS, and reports datum and
    /// convergence details for the pair.
    /// </summary>
    public interface ICoordinateConversionManager
    {
        /// <summary>
        /// Convert the coordinates from project to external
        /// </summary>
        /// <param name="sourcePoints">Source points</param>
        /// <param name="datumShifts">Datum shifts to be applied on the coordinates to be projected</param>
        /// <param name="externalPointStyle">Point style exppected in external system</param>
        /// <param name="projectPointStyle">Point style from the project system</param>
        /// <returns>Collection of target points</returns>
        Collection<Point2D> ConvertToExternal(Collection<Point2D> sourcePoints, Collection<string> datumShifts,
            PointStyle externalPointStyle = PointStyle.XY,
            PointStyle projectPointStyle = PointStyle.XY);
        /// <summary>
        /// Convert the coordinates from External system to project
        /// </summary>
        /// <param name="sourcePoints">Source points</param>
        /// <param name="datumShifts">Datum shifts to be applied on the coordinates to be projected</param>
        /// <param name="externalPointStyle">Point style expected in external system</param>
        /// <param name="projectPointStyle">Point style from the project system</param>
        /// <returns>Collection of target points</returns>
        Collection<Point2D> ConvertToProject(Collection<Point2D> sourcePoints, Collection<string> datumShifts, PointStyle externalPointStyle = PointStyle.XY, PointStyle projectPointStyle = PointStyle.XY);
        /// <summary>
        /// Convert the coordinates from External system to project without CoordTransform (to avoid round off)
        /// </summary>
        /// <param name="coordTransform">Coordinate transformation</param>
        /// <param name="sourcePoints">Source points</param>
        /// <param name="externalPointStyle">Point style</param>
        /// <param name="projectPointStyle">Point style</param>
        /// <returns>Collection of target points</returns>
        Collection<Point2D> ConvertToProjectWithCoordTransform(
            object coordTransform,
            Collection<Point2D> sourcePoints,
            Collection<string> datumShifts,
            PointStyle externalPointStyle = PointStyle.XY,
            PointStyle projectPointStyle = PointStyle.XY);
        /// <summary>
        /// Gets the Coord Transform specific to source and target projection systems
        /// </summary>
        /// <param name="sourcePointStyle">Source Point Style</param>
        /// <param name="targetPointStyle">Target Point Style</param>
        /// <param name="sourceGCCode">Source GCCode</param>
        /// <param name="targetGCCode">Target GCCode</param>
        /// <param name="datumShifts">Datum Shift</param>
        /// <returns>Object of CoordTransform</returns>
        /// <exception cref="System.Data.DataException">Thrown if the Coord Transform services are not found.</exception>
        object GetCoordTransform(PointStyle sourcePointStyle, PointStyle targetPointStyle,
            string sourceGCCode,
            string targetGCCode,
            Collection<string> datumShifts);
        /// <summary>
        /// Gets the GCCode of the external project in metric system
        /// </summary>
        string ExternalCRSGCCode { get; set; }

        /// <summary>
        /// Gets the map unit of the external projection system
        /// </summary>
        DistanceUnit ExternalMapUnit { get; set; }

        /// <summary>
        /// Gets a value indicating whether Datum Shift is required for the source and destination projects
        /// </summary>
        /// <returns>True if given projections systems have same Datum else false</returns>
        bool IsDatumShiftRequired();

        /// <summary>
        /// Gets the GCCode of the Project
        /// </summary>
        string ProjectGCCode { get; }
        /// <summary>
        /// Gets the EPSG Code of Project
        /// </summary>
        string ProjectEPSGCode { get; }
        /// <summary>
        /// Gets the EPSG Code of Geodetic
        /// </summary>
        string GeodeticEPSGCode { get; }
        /// <summary>
        /// Gets the Project Manager Instance
        /// </summary>
        IProjectionManager ProjectionManager { get; }
        /// <summary>
        /// Gets the Datum Shift name
        /// </summary>
        /// <param name="datumShiftCode"></param>
        /// <returns></returns>
        string GetDatumShiftName(string datumShiftCode);
        /// <summary>
        /// Gets the name of the external datum
        /// </summary>
        /// <returns>String representing the external datum</returns>
        string GetExternalDatum();

        /// <summary>
        /// Gets the name of the external datum
        /// </summary>
        /// <returns>String representing the project datum</returns>
        string GetProjectDatum();

        /// <summary>
        /// Gets the convergence value at the given surface location
        /// </summary>
        /// <param name="gcCode">Coordinate System Code</param>
        /// <param name="x">x coord</param>
        /// <param name="y">y coord</param>
        /// <param name="mapUnit">Distance Unit</param>
        /// <returns>Value of convergence</returns>
        double GetConvergence(string gcCode, double x, double y, DistanceUnit mapUnit);

    }
}
