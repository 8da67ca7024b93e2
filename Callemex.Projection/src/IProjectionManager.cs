using Callemex.Geometry;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Callemex.ServiceModel.Contracts.Service;

namespace Callemex.Projection
{
    /// <summary>
    /// Describes a project's coordinate system, given by a GCCode and map unit, together with the
    /// service that answers queries about it.
    /// </summary>
    public interface IProjectionManager
    {
        /// <summary>
        /// Gets the Project's Coordinate System specific WKT
        /// <remarks>OpenSouce WKT is from PostGIS based DB and SpreadSheed gets it from XMS DB. This
        /// format will work with ArcTools and FME.</remarks>
        /// </summary>
        /// <returns>String representing the WKT format of Project's Coordinate System</returns>
        string GetProjectWKT();

        /// <summary>
        /// Gets the Project's Coordinate System specific WKT
        /// <remarks>OpenSouce WKT is from PostGIS based DB and SpreadSheed gets it from XMS DB. This
        /// format will work with ArcTools and FME.</remarks>
        /// </summary>
        /// <returns>String representing the WKT format of Project's Coordinate System</returns>
        string GetPRJFromCRSGCCode();
        /// <summary>
        /// Gets the Projection Name for the current GC Code.
        /// </summary>
        string GetProjectionName();



        /// <summary>
        /// Gets a boolean value indicating whether the current CRS is defined
        /// </summary>
        bool IsCoordinateSystemDefined { get; }

        /// <summary>
        /// Gets the Datum associated with the horizontal system
        /// </summary>
        /// <returns>String representing the Horizontal Datum of Project's Coordinate System</returns>
        string GetProjectHorizontalDatum();

        /// <summary>
        /// Gets the GCCode of the Project
        /// </summary>
        string ProjectGCCode { get; }

        /// <summary>
        /// Gets the EPSG Code of the Project's Coordinate System
        /// </summary>
        /// <returns></returns>
        string GetProjectEPSGCode();
        /// <summary>
        /// Gets the map unit of the project
        /// </summary>
        DistanceUnit ProjectMapUnit { get; }
        /// <summary>
        /// Projects the coordinate from Lat-Long to XY
        /// </summary>
        /// <param name="sourcePoints"></param>
        /// <returns></returns>
        Collection<Point2D> ProjectLatLongToXY(Collection<Point2D> sourcePoints);

        /// <summary>
        /// Projects the coordinate from XY to LatLong
        /// </summary>
        /// <param name="sourcePoints"></param>
        /// <returns></returns>
        Collection<Point2D> ProjectXYToLatLong(Collection<Point2D> sourcePoints);

        /// <summary>
        /// Gets the coordinates from XY to Master Unit
        /// </summary>
        /// <param name="sourcePoints"></param>
        /// <returns></returns>
        IList<Point2D> GetXYInCRSUnit(IList<Point2D> sourcePoints);
        /// <summary>
        /// Sets the current project location which holds project data such as dgnlib, etc.
        /// </summary>
        /// <param name="projectLocation">Project Location</param>
        void SetProjectLocation(string projectLocation);
        /// <summary>
        /// Gets the datum name for the given GCCode
        /// </summary>
        /// <param name="gcCode">GCCode</param>
        /// <returns>String representing the Datum Name</returns>
        string GetHorizontalDatum(string gcCode);


        /// <summary>
        /// Gets the convergence value at the given surface location
        /// </summary>
        /// <param name="x">x coord</param>
        /// <param name="y">y coord</param>
        /// <returns>Value of convergence</returns>
        double? GetConvergence(double x, double y);

        /// <summary>
        /// Gets the projection scale factor at the given surface location
        /// </summary>
        /// <param name="x">x coord</param>
        /// <param name="y">y coord</param>
        /// <returns>Value of scale factor</returns>
        double? GetProjectionScaleFactor(double x, double y);




        /// <summary>
        /// Gets the coordinate system defined by the user is of XY type
        /// </summary>
        /// <returns>True for XY type and False for other types</returns>
        bool IsPickedSystemXY();

        /// <summary>
        /// Gets the EPSG Code of Geodeto
        /// </summary>
        /// <returns></returns>
        string GetGeodeticEPSGCode();
        /// <summary>
        /// Gets the Projection Service
        /// </summary>
        IProjectionService ProjectionService { get; }
        /// <summary>
        /// Gets the Datum Name of the Projection
        /// </summary>
        /// <returns></returns>
        string GetProjectionHorizontalDatumName();
        /// <summary>
        /// Gets the Ellipsoid name of the Project / Result System.
        /// </summary>
        /// <returns></returns>
        string GetProjectionEllipsoidName();
    }
}
