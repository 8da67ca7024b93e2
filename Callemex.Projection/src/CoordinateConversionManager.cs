using Callemex.Geometry;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Callemex.ServiceModel.Contracts.Service;

namespace Callemex.Projection
{
    /// <summary>
    /// Converts point batches between the project CRS and the external CRS held in
    /// ExternalCRSGCCode; all projection math is delegated to the projection service.
    /// </summary>
    public class CoordinateConversionManager : ICoordinateConversionManager
    {
        /// <summary>
        /// Set once by the constructors; ProjectGCCode, ProjectEPSGCode and the project map unit
        /// are read through this manager on every call, so it must not be null.
        /// </summary>
        internal IProjectionManager _projectionManager;
        private IProjectionService _projectionService;
        /// <summary>
        /// Creates a new instance of CoordinateConversionManager
        /// </summary>
        /// <param name="projectionManager">IProjectionManager</param>
        public CoordinateConversionManager(IProjectionManager projectionManager)
        {
            _projectionManager = projectionManager;
            // This constructor reads the service from the manager, so a null projectionManager
            // throws here rather than later.
            _projectionService = _projectionManager.ProjectionService;
            // Only this constructor defaults the external unit to feet; the two-argument
            // constructor leaves ExternalMapUnit at the enum's default value.
            this.ExternalMapUnit = DistanceUnit.Foot;
        }
        /// <summary>
        /// Creates a new instance of CoordinateConversionManager
        /// </summary>
        /// <param name="projectionManager">IProjectionManager</param>
        /// <param name="projectionService">Projection Service</param>
        public CoordinateConversionManager(IProjectionManager projectionManager, IProjectionService projectionService)
        {
            _projectionManager = projectionManager;
            // The service passed here may differ from projectionManager.ProjectionService;
            // conversions in this class use this one, while the EPSG and GCCode getters still go
            // through the manager.
            _projectionService = projectionService;
        }

        internal IProjectionService ProjectionService
        {
            get
            {
                return _projectionService;
            }
        }

        /// <summary>
        /// Gets the Projection Manager
        /// </summary>
        public IProjectionManager ProjectionManager
        {
            get
            {
                return _projectionManager;
            }
        }
        /// <summary>
        /// Gets the GCCode of the Project
        /// </summary>
        public string ProjectGCCode
        {
            get
            {
                return _projectionManager.ProjectGCCode;
            }
        }
        /// <summary>
        /// Gets the EPSG Code of Project
        /// </summary>
        public string ProjectEPSGCode
        {
            get
            {
                return _projectionManager.GetProjectEPSGCode();
            }
        }
        /// <summary>
        /// Gets the EPSG Code of Geodetic
        /// </summary>
        public string GeodeticEPSGCode
        {
            get
            {
                return _projectionManager.GetGeodeticEPSGCode();
            }
        }

        /// <summary>
        /// Gets the external GCCode set for the project
        /// </summary>
        public string ExternalCRSGCCode { get; set; }

        /// <summary>
        /// Gets the map unit of the external projection system
        /// </summary>
        public DistanceUnit ExternalMapUnit { get; set; }

        /// <summary>
        /// Convert the coordinates from External system to project without CoordTransform (to avoid round off)
        /// </summary>
        /// <param name="coordTransform">Coordinate transformation</param>
        /// <param name="sourcePoints">Source points</param>
        /// <param name="datumShifts">Datum shifts</param>
        /// <param name="externalPointStyle">Point style (0-XY, 1-Lat/Long)</param>
        /// <param name="projectPointStyle">Point style (0-XY, 1-Lat/Long)</param>
        /// <returns>Collection of target points</returns>
        public Collection<Point2D> ConvertToProjectWithCoordTransform(
            object coordTransform,
            Collection<Point2D> sourcePoints,
            Collection<string> datumShifts,
            PointStyle externalPointStyle = PointStyle.XY,
            PointStyle projectPointStyle = PointStyle.XY)
        {
            // Points are sent in slices of 2000 and the results appended in order, so output index
            // i matches input index i as long as each call returns one point per input. For 4500
            // points the calls take 2000, 2000 and 500 points. A null sourcePoints throws; an
            // empty one returns an empty collection.
            List<Point2D> list = new List<Point2D>();
            const int size = 2000;
            for (int i = 0; i < sourcePoints.Count; i += size)
            {
                // The datumShifts argument is not used on this path; any datum shift has to be
                // part of coordTransform already.
                list.AddRange(Convert(coordTransform,
                    new Collection<Point2D>(
                    sourcePoints.Skip(i).Take(size).ToList()),
                    externalPointStyle,
                    projectPointStyle,
                    ExternalMapUnit,
                    _projectionManager.ProjectMapUnit)
                    );
            }
            return new Collection<Point2D>(list);

        }

        /// <summary>
        /// Convert the coordinates from External system to project
        /// </summary>
        /// <param name="sourcePoints">Source points</param>
        /// <param name="datumShifts">Datum shifts</param>
        /// <param name="externalPointStyle">Point style (0-XY, 1-Lat/Long)</param>
        /// <param name="projectPointStyle">Point style (0-XY, 1-Lat/Long)</param>
        /// <returns>Collection of target points</returns>
        public Collection<Point2D> ConvertToProject(Collection<Point2D> sourcePoints, Collection<string> datumShifts,
            PointStyle externalPointStyle = PointStyle.XY,
            PointStyle projectPointStyle = PointStyle.XY)
        {
            // Same 2000-point slicing as the other conversion methods; ordering and count follow
            // the service's per-slice results.
            List<Point2D> list = new List<Point2D>();
            const int size = 2000;
            for (int i = 0; i < sourcePoints.Count; i += size)
            {
                // The external system is the source and the project system the target, so the
                // external style and unit go first.
                list.AddRange(Convert(
                    new Collection<Point2D>(
                        sourcePoints.Skip(i).Take(size).ToList()),
                    datumShifts,
                    externalPointStyle,
                    projectPointStyle,
                    this.ExternalCRSGCCode,
                    this.ProjectGCCode,
                    this.ExternalMapUnit,
                    _projectionManager.ProjectMapUnit)
                    );
            }
            return new Collection<Point2D>(list);
        }

        /// <summary>
        /// Convert the coordinates from project system to external
        /// </summary>
        /// <param name="sourcePoints">Source points</param>
        /// <param name="datumShifts">Datum shifts</param>
        /// <param name="externalPointStyle">Point style (0-XY, 1-Lat/Long)</param>
        /// <param name="projectPointStyle">Point style (0-XY, 1-Lat/Long)</param>
        /// <returns>Collection of target points</returns>
        public Collection<Point2D> ConvertToExternal(Collection<Point2D> sourcePoints, Collection<string> datumShifts, PointStyle externalPointStyle = PointStyle.XY, PointStyle projectPointStyle = PointStyle.XY)
        {
            List<Point2D> list = new List<Point2D>();
            const int size = 2000;

            // The argument order is swapped compared with ConvertToProject: the project style,
            // GCCode and unit become the source, and the external ones the target.
            for (int i = 0; i < sourcePoints.Count; i += size)
            {
                list.AddRange(Convert(
                    new Collection<Point2D>(
                        sourcePoints.Skip(i).Take(size).ToList()),
                    datumShifts,
                    projectPointStyle,
                    externalPointStyle,
                    this.ProjectGCCode,
                    this.ExternalCRSGCCode,
                    _projectionManager.ProjectMapUnit,
                    this.ExternalMapUnit));
            }
            return new Collection<Point2D>(list);
        }
        /// <summary>
        /// Gets the Coord Transform specific to source and target projection systems
        /// </summary>
        /// <param name="sourcePointStyle">Source Point Style</param>
        /// <param name="targetPointStyle">Target Point Style</param>
        /// <param name="sourceGCCode">Source GCCode</param>
        /// <param name="targetGCCode">Target GCCode</param>
        /// <param name="datumShifts">Datum Shift</param>
        /// <returns>Object of CoordTransform</returns>
        /// <exception cref="System.Data.DataException">Will be thrown if the Coord Transform services are not found.</exception>
        public object GetCoordTransform(PointStyle sourcePointStyle, PointStyle targetPointStyle,
        string sourceGCCode,
        string targetGCCode,
        Collection<string> datumShifts)
        {
            // The two styles are packed into one switch key as source * 10 + target, which stays
            // unique while each enum value is below 10. With XY = 0 and LatLong = 1 the keys are
            // 0, 10, 1 and 11.
            switch ((int)sourcePointStyle * 10 + (int)targetPointStyle)
            {
                case (int)PointStyle.XY * 10 + (int)PointStyle.XY:
                    return _projectionService.GetCoordTransformXYToXY(sourceGCCode, targetGCCode, datumShifts);
                case (int)PointStyle.LatLong * 10 + (int)PointStyle.XY:
                    return _projectionService.GetCoordTransformLatLongToXY(sourceGCCode, targetGCCode, datumShifts);
                case (int)PointStyle.XY * 10 + (int)PointStyle.LatLong:
                    return _projectionService.GetCoordTransformXYToLatLong(sourceGCCode, targetGCCode, datumShifts);
                case (int)PointStyle.LatLong * 10 + (int)PointStyle.LatLong:
                    return _projectionService.GetCoordTransformLatLongToLatLong(sourceGCCode, targetGCCode, datumShifts);
            }
            // Reached only for a style value outside XY and LatLong, such as an int cast to
            // PointStyle.
            throw new System.Data.DataException();
        }
        /// <summary>
        /// Converts one slice using source and target GCCodes, creating the transform inside the
        /// service for each call.
        /// </summary>
        internal Collection<Point2D> Convert(Collection<Point2D> sourcePoints, Collection<string> datumShifts,
           PointStyle sourcePointStyle,
           PointStyle targetPointStyle,
           string sourceGCCode,
           string targetGCCode,
           DistanceUnit sourceMapUnit,
           DistanceUnit targetMapUnit)
        {
            // When nothing differs, the input collection itself is returned, not a copy, so
            // callers of the public methods get the same Point2D instances back.
            if (!IsConversionNeeded(sourcePointStyle, targetPointStyle, sourceMapUnit, targetMapUnit))
                return sourcePoints;
            // If the switch key matches no case, this empty collection is returned and the points
            // of that slice are dropped without an error.
            Collection<Point2D> targetPoints = new Collection<Point2D>();
            switch ((int)sourcePointStyle * 10 + (int)targetPointStyle)
            {
                case (int)PointStyle.XY * 10 + (int)PointStyle.XY: // Eastings Northings to Eastings Northings
                    targetPoints = _projectionService.ConvertXYToXYWithSpecifiedUnit(sourceGCCode, targetGCCode, datumShifts,
                    sourcePoints, sourceMapUnit, targetMapUnit);
                    break;
                // Lat/long input has no map unit, so only the target unit is passed.
                case (int)PointStyle.LatLong * 10 + (int)PointStyle.XY: // Lat Long  to Eastings Northings
                    targetPoints = _projectionService.ConvertLatLongToXYWithSpecifiedUnit(sourceGCCode, targetGCCode,
                            datumShifts,
                            sourcePoints, targetMapUnit);
                    break;
                // Lat/long output has no map unit, so only the source unit is passed.
                case (int)PointStyle.XY * 10 + (int)PointStyle.LatLong: // Eastings Northings to Lat Long 
                    targetPoints = _projectionService.ConvertXYToLatLongWithSpecifiedUnit(sourceGCCode, targetGCCode,
                        datumShifts,
                        sourcePoints, sourceMapUnit);
                    break;
                // No unit applies on either side of a lat/long to lat/long conversion.
                case (int)PointStyle.LatLong * 10 + (int)PointStyle.LatLong: //Lat Long to Lat Long
                    targetPoints = _projectionService.ConvertLatLongToLatLong(sourceGCCode, targetGCCode, datumShifts,
                       sourcePoints);
                    break;
            }
            return targetPoints;
        }

        /// <summary>
        /// Same as the overload above, but uses a transform the caller already built, for example
        /// with GetCoordTransform, in place of GCCodes and datum shifts.
        /// </summary>
        internal Collection<Point2D> Convert(object coordTransform, Collection<Point2D> sourcePoints,
       PointStyle sourcePointStyle,
       PointStyle targetPointStyle,
       DistanceUnit sourceMapUnit,
       DistanceUnit targetMapUnit)
        {
            if (!IsConversionNeeded(sourcePointStyle, targetPointStyle, sourceMapUnit, targetMapUnit))
                return sourcePoints;
            // An unmatched style key returns this empty collection, dropping the slice.
            Collection<Point2D> targetPoints = new Collection<Point2D>();
            switch ((int)sourcePointStyle * 10 + (int)targetPointStyle)
            {
                case (int)PointStyle.XY * 10 + (int)PointStyle.XY: // Eastings Northings to Eastings Northings
                    targetPoints = _projectionService.ConvertXYToXYWithSpecifiedUnit(coordTransform,
                    sourcePoints, sourceMapUnit, targetMapUnit);
                    break;
                case (int)PointStyle.LatLong * 10 + (int)PointStyle.XY: // Lat Long  to Eastings Northings
                    targetPoints = _projectionService.ConvertLatLongToXYWithSpecifiedUnit(coordTransform,
                            sourcePoints, targetMapUnit);
                    break;
                case (int)PointStyle.XY * 10 + (int)PointStyle.LatLong: // Eastings Northings to Lat Long 
                    targetPoints = _projectionService.ConvertXYToLatLongWithSpecifiedUnit(coordTransform,
                        sourcePoints, sourceMapUnit);
                    break;
                case (int)PointStyle.LatLong * 10 + (int)PointStyle.LatLong: //Lat Long to Lat Long
                    targetPoints = _projectionService.ConvertLatLongToLatLong(coordTransform,
                       sourcePoints);
                    break;
            }
            return targetPoints;

        }

        /// <summary>
        /// This compares the project and external GCCodes held on the instance, not the GCCodes
        /// given to Convert, so the result also depends on ExternalCRSGCCode.
        /// </summary>
        internal bool IsConversionNeeded(PointStyle sourcePointStyle,
            PointStyle targetPointStyle,
            DistanceUnit sourceMapUnit,
            DistanceUnit targetMapUnit)
        {
            // The string comparison is ordinal and case sensitive; a null ExternalCRSGCCode
            // against a non-null project code counts as different and forces a conversion.
            return this.ProjectGCCode != this.ExternalCRSGCCode || sourcePointStyle != targetPointStyle ||
                sourceMapUnit != targetMapUnit;
        }
        /// <summary>
        /// Gets a value indicating whether Datum Shift is required for the source and destination projects
        /// </summary>
        /// <returns>True if given projections systems have same Datum else false</returns>
        public bool IsDatumShiftRequired()
        {
            return _projectionService.IsDatumShiftRequired(ProjectGCCode, ExternalCRSGCCode);
        }
        /// <summary>
        /// Gets the Datum Shift name
        /// </summary>
        /// <param name="datumShiftCode"></param>
        /// <returns></returns>
        public string GetDatumShiftName(string datumShiftCode)
        {
            return _projectionService.GetDatumShiftName(datumShiftCode);
        }
        /// <summary>
        /// Gets the name of the external datum
        /// </summary>
        /// <returns>String representing the datum</returns>
        public string GetExternalDatum()
        {
            return _projectionService.GetDatumFromProjectCoordinateSystem(this.ExternalCRSGCCode);
        }
        /// <summary>
        /// Gets the name of the project datum
        /// </summary>
        /// <returns>String representing the datum</returns>
        public string GetProjectDatum()
        {
            return _projectionService.GetDatumFromProjectCoordinateSystem(this.ProjectGCCode);
        }
        /// <summary>
        /// Gets the convergence value at the given surface location
        /// </summary>
        /// <param name="gcCode">Coordinate System Code</param>
        /// <param name="x">x coord</param>
        /// <param name="y">y coord</param>
        /// <param name="mapUnit">Distance Unit</param>
        /// <returns>Value of convergence</returns>
        public double GetConvergence(string gcCode, double x, double y, DistanceUnit mapUnit)
        {
            // A null convergence from the service is returned as 0, so "no value" cannot be told
            // apart from a real zero.
            return _projectionService.GetConvergence(gcCode, x, y, mapUnit).GetValueOrDefault();
        }
    }
}
