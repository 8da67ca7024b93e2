using Callemex.Geometry;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using Callemex.ServiceModel.Contracts.Service;
namespace Callemex.Projection
{
    /// <summary>
    /// Holds the project's GCCode and map unit, and passes them to the projection service for each
    /// query.
    /// </summary>
    public class ProjectionManager : IProjectionManager
    {
        /// <summary>
        /// Starts true and is only ever set to false, by the getter below.
        /// </summary>
        private bool _isCoordinateSystemDefined = true;
        /// <summary>
        /// Creates a new instance of project Manager
        /// </summary>
        /// <param name="projectGCCode">GC Code</param>
        /// <param name="projectMapUnit">Distance Unit</param>
        /// <param name="projectionService">Projection Service</param>
        public ProjectionManager(string projectGCCode, DistanceUnit projectMapUnit, IProjectionService projectionService)
        {
            this.ProjectGCCode = projectGCCode;
            this.ProjectMapUnit = projectMapUnit;
            this.ProjectionService = projectionService;
        }

        /// <summary>
        /// Projection Service
        /// </summary>
        public IProjectionService ProjectionService { get; internal set; }
        /// <summary>
        /// Gets a boolean value indicating whether the coordinate system can be get from GPDB
        /// </summary>
        public bool IsCoordinateSystemDefined
        {
            get
            {
                // Once ProjectGCCode has been seen empty, the result stays false even if the code
                // is set later, because nothing sets the flag back to true.
                if (string.IsNullOrEmpty(ProjectGCCode))
                {
                    _isCoordinateSystemDefined = false;
                }
                return _isCoordinateSystemDefined;
            }
        }

        public string ProjectGCCode { get; internal set; }

        /// <summary>
        /// Gets the map unit of the project
        /// </summary>
        public DistanceUnit ProjectMapUnit { get; internal set; }

        internal static int GetCurrentProcessId()
        {
            return Process.GetCurrentProcess().Id;
        }

        #region Public Methods

        /// <summary>
        /// Gets the Project's Coordinate System specific WKT
        /// <remarks>OpenSouce WKT is from PostGIS based DB and SpreadSheed gets it from XMS DB. This
        /// format will work with ArcTools and FME.</remarks>
        /// </summary>
        /// <returns>String representing the WKT format of Project's Coordinate System</returns>
        public string GetProjectWKT()
        {
            return ProjectionService.GetWKTFromCRSGCCode(this.ProjectGCCode);
        }

        /// <summary>
        /// Gets the Project's Coordinate System specific WKT
        /// <remarks>OpenSouce WKT is from PostGIS based DB and SpreadSheed gets it from XMS DB. This
        /// format will work with ArcTools and FME.</remarks>
        /// </summary>
        /// <returns>String representing the WKT format of Project's Coordinate System</returns>
        public string GetPRJFromCRSGCCode()
        {
            return ProjectionService.GetPRJFromCRSGCCode(this.ProjectGCCode);
        }


        /// <summary>
        /// Gets the Datum associated with the horizontal system
        /// </summary>
        /// <returns>String representing the Horizontal Datum of Project's Coordinate System</returns>
        public string GetProjectHorizontalDatum()
        {
            return ProjectionService.GetHorizontalDatumGCCode(this.ProjectGCCode);
        }

        /// <summary>
        /// Gets the EPSG Code of the Project's Coordinate System
        /// </summary>
        /// <returns></returns>
        public string GetProjectEPSGCode()
        {
            return ProjectionService.GetEPSGFromCRSGCCode(this.ProjectGCCode);
        }

        /// <summary>
        /// Projects the coordinate from Lat-Long to XY
        /// </summary>
        /// <param name="sourcePoints"></param>
        /// <returns></returns>
        public Collection<Point2D> ProjectLatLongToXY(Collection<Point2D> sourcePoints)
        {
            // The lambda gets the slice's start index and takes 2000 points from it; this count
            // must match the step size in SplitAndProject, or points get skipped or sent twice.
            return SplitAndProject(sourcePoints, size =>
            {
                return ProjectionService.ProjectLatLongToXYWithSpecifiedUnit(this.ProjectGCCode,
                    new Collection<Point2D>(
                        sourcePoints.Skip(size).Take(2000).ToList()), this.ProjectMapUnit);
            });
        }

        /// <summary>
        /// Projects the coordinate from XY to LatLong
        /// </summary>
        /// <param name="sourcePoints"></param>
        /// <returns></returns>
        public Collection<Point2D> ProjectXYToLatLong(Collection<Point2D> sourcePoints)
        {
            return SplitAndProject(sourcePoints, size =>
            {
                return ProjectionService.ProjectXYToLatLongWithSpecifiedUnit(this.ProjectGCCode,
                    new Collection<Point2D>(
                        sourcePoints.Skip(size).Take(2000).ToList()), this.ProjectMapUnit);
            });

        }

        /// <summary>
        /// Calls projectFunc once per 2000-point step with that step's start index (0, 2000, 4000,
        /// ...) and joins the results in order. A null input returns an empty collection and empty
        /// input calls projectFunc zero times.
        /// </summary>
        private static Collection<Point2D> SplitAndProject(Collection<Point2D> sourcePoints, Func<int, Collection<Point2D>> projectFunc)
        {
            if (sourcePoints == null)
                return new Collection<Point2D>();
            List<Point2D> list = new List<Point2D>();
            const int size = 2000;
            for (int i = 0; i < sourcePoints.Count; i += size)
            {
                list.AddRange(projectFunc(i));
            }
            return new Collection<Point2D>(list);
        }



        #endregion
        /// <summary>
        /// Gets the coordinates from XY to Master Unit
        /// </summary>
        /// <param name="sourcePoints"></param>
        /// <returns></returns>
        public IList<Point2D> GetXYInCRSUnit(IList<Point2D> sourcePoints)
        {
            // A null sourcePoints throws when the Collection is built.
            return ProjectionService.GetXYInCRSUnit(this.ProjectGCCode, this.ProjectMapUnit,
                new Collection<Point2D>(sourcePoints));

        }

        /// <summary>
        /// Sets the current project location which holds project data such as dgnlib, etc.
        /// </summary>
        /// <param name="projectLocation">Project Location</param>
        public void SetProjectLocation(string projectLocation)
        {
            ProjectionService.SetProjectLocation(projectLocation);
        }
        /// <summary>
        /// Gets the datum name based on Given GCCode
        /// </summary>
        /// <param name="gcCode">GCCode</param>
        /// <returns>String representing the Datum Name</returns>
        public string GetHorizontalDatum(string gcCode)
        {
            return ProjectionService.GetHorizontalDatumGCCode(gcCode);
        }
        /// <summary>
        /// Gets the Projection Name for the current GC Code.
        /// </summary>
        /// <returns>Projection Name for the current GC Code.</returns>
        public string GetProjectionName()
        {
            return ProjectionService.GetProjectCoordinateSystemName(ProjectGCCode);
        }

        /// <summary>
        /// Gets the convergence value at the given project point
        /// </summary>
        /// <param name="x">x coord</param>
        /// <param name="y">y coord</param>
        /// <returns>Value of convergence</returns>
        public double? GetConvergence(double x, double y)
        {
            return ProjectionService.GetConvergence(ProjectGCCode, x, y, this.ProjectMapUnit);
        }

        /// <summary>
        /// Gets the projection scale factor at the given project point
        /// </summary>
        /// <param name="x">x coord</param>
        /// <param name="y">y coord</param>
        /// <returns>Value of scale factor</returns>
        public double? GetProjectionScaleFactor(double x, double y)
        {
            return ProjectionService.GetProjectionScaleFactor(ProjectGCCode, x, y, this.ProjectMapUnit);
        }



        /// <summary>
        /// Gets the convergence value at the given surface location
        /// </summary>
        /// <param name="surfaceLocation">Surface location</param>
        /// <returns>Value of convergence</returns>
        public double? GetConvergence(Point2D surfaceLocation)
        {
            // A null surfaceLocation throws here.
            return ProjectionService.GetConvergence(ProjectGCCode, surfaceLocation.X, surfaceLocation.Y, this.ProjectMapUnit);
        }
        /// <summary>
        /// Gets the coordinate system defined by the user is of XY type
        /// </summary>
        /// <returns>True for XY type and False for other types</returns>
        public bool IsPickedSystemXY()
        {
            return ProjectionService.IsPickedSystemXY(ProjectGCCode);
        }

        /// <summary>
        /// Gets the EPSG Code of Geodeto
        /// </summary>
        /// <returns></returns>
        public string GetGeodeticEPSGCode()
        {
            return ProjectionService.GetGeodeticEPSGFromCRSGCCode(ProjectGCCode);
        }
        /// <summary>
        /// Gets the Datum Name of the Projection
        /// </summary>
        /// <returns></returns>
        public string GetProjectionHorizontalDatumName()
        {
            return ProjectionService.GetHorizontalDatumName(ProjectGCCode);
        }
        /// <summary>
        /// Gets the Ellipsoid name of the Project/ Result System.
        /// </summary>
        /// <returns></returns>
        public string GetProjectionEllipsoidName()
        {
            return ProjectionService.GetEllipsoidName(ProjectGCCode);
        }
    }
}
