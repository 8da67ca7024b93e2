/*
 * Coordinate-system contract in which systems are named by string codes. Only members marked
 * OperationContract are exposed through a WCF channel. The unmarked ones, including the dialog and
 * EPSG lookups, can be called only on a local instance. Four GetCoordTransform methods return an
 * untyped object. Four Convert overloads take an object coordTransform in place of the source
 * code, target code and datum shifts. None of these are operations, so those handles stay
 * in-process.
 */
namespace Callemex.ServiceModel.Contracts.Service;

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceModel;
using Callemex.Geometry;

[ServiceContract]
public interface IProjectionService
{
    /// <summary>
    /// No OperationContract here or on GetGCCodeFromWKT. A channel proxy will not expose these two
    /// calls.
    /// </summary>
    bool IsPickedSystemXY(string gcCode);

    string GetGCCodeFromWKT(string wkt, bool isPrj);

    [OperationContract]
    string EchoString(string expected);

    /// <summary>
    /// Takes two string codes, with the same code format as the other operations here.
    /// </summary>
    [OperationContract]
    bool IsDatumShiftRequired(string sourceGCCode, string targetGCCode);

    [OperationContract]
    void SetProjectLocation(string projectLocation);

    [OperationContract]
    string GetWKTFromCRSGCCode(string crsgcCode);

    [OperationContract]
    string GetEPSGFromCRSGCCode(string crsgcCode);

    [OperationContract]
    string GetGeodeticEPSGFromCRSGCCode(string crsgcCode);

    [OperationContract]
    string GetDatumShiftGCCodeFromEPSG(string epsgCode);

    /// <summary>
    /// Returns an ICollection, not the Collection used elsewhere, so the client's deserialized type
    /// may differ.
    /// </summary>
    [OperationContract]
    ICollection<DatumShiftCollection> GetValidDatumShifts(string sourceCoordinateSystem, string targetCoordinateSystem);

    [OperationContract]
    string GetHorizontalDatumGCCode(string crsgcCode);

    [OperationContract]
    string GetCRSGCCodeFromKeys(string system, string datum, string unit, string epsgCode, string groupName);

    [OperationContract]
    string GetProjectCoordinateSystemName(string gcCode);

    /// <summary>
    /// Returns double?, so callers must handle a null result, as with GetProjectionScaleFactor.
    /// </summary>
    [OperationContract]
    double? GetConvergence(string gcCode, double x, double y, DistanceUnit xyMapUnit);

    [OperationContract]
    double? GetProjectionScaleFactor(string gcCode, double x, double y, DistanceUnit xyMapUnit);

    [OperationContract]
    Collection<Point2D> ProjectLatLongToXY(string gcCode, Collection<Point2D> sourcePoints);

    /// <summary>
    /// The WithSpecifiedUnit forms add a DistanceUnit for the XY side, while the plain forms take
    /// none.
    /// </summary>
    [OperationContract]
    Collection<Point2D> ProjectLatLongToXYWithSpecifiedUnit(string gcCode, Collection<Point2D> sourcePoints, DistanceUnit xyMapUnit);

    [OperationContract]
    Collection<Point2D> ProjectXYToLatLong(string gcCode, Collection<Point2D> sourcePoints);

    [OperationContract]
    Collection<Point2D> ProjectXYToLatLongWithSpecifiedUnit(string gcCode, Collection<Point2D> sourcePoints, DistanceUnit xyMapUnit);

    [OperationContract]
    Collection<Point2D> GetXYInCRSUnit(string gcCode, DistanceUnit sourceUnit, Collection<Point2D> sourcePoints);

    /// <summary>
    /// datumShifts is a collection of string codes applied between source and target.
    /// </summary>
    [OperationContract]
    Collection<Point2D> ConvertXYToXY(string sourceGCCode, string targetGCCode, Collection<string> datumShifts, Collection<Point2D> sourcePoints);

    /// <summary>
    /// Returns an untyped object, and callers keep it only for the object-taking Convert overloads
    /// below.
    /// </summary>
    object GetCoordTransformXYToXY(string sourceGCCode, string targetGCCode, Collection<string> datumShifts);

    object GetCoordTransformLatLongToXY(string sourceGCCode, string targetGCCode, Collection<string> datumShifts);

    object GetCoordTransformXYToLatLong(string sourceGCCode, string targetGCCode, Collection<string> datumShifts);

    object GetCoordTransformLatLongToLatLong(string sourceGCCode, string targetGCCode, Collection<string> datumShifts);

    /// <summary>
    /// This overload and the operation after it share one name. Marking this one as an operation
    /// too would give the contract two operations with the same name, which WCF rejects unless one
    /// gets a distinct Name.
    /// </summary>
    Collection<Point2D> ConvertXYToXYWithSpecifiedUnit(object coordTransform, Collection<Point2D> sourcePoints, DistanceUnit sourceXYMapUnit, DistanceUnit targetXYMapUnit);

    [OperationContract]
    Collection<Point2D> ConvertXYToXYWithSpecifiedUnit(string sourceGCCode, string targetGCCode, Collection<string> datumShifts, Collection<Point2D> sourcePoints, DistanceUnit sourceXYMapUnit, DistanceUnit targetXYMapUnit);

    [OperationContract]
    Collection<Point2D> ConvertLatLongToXY(string sourceGCCode, string targetGCCode, Collection<string> datumShifts, Collection<Point2D> sourcePoints);

    /// <summary>
    /// Takes only a target unit, while the XY to XY form above takes both source and target units.
    /// </summary>
    Collection<Point2D> ConvertLatLongToXYWithSpecifiedUnit(object coordTransform, Collection<Point2D> sourcePoints, DistanceUnit targetXYMapUnit);

    [OperationContract]
    Collection<Point2D> ConvertLatLongToXYWithSpecifiedUnit(string sourceGCCode, string targetGCCode, Collection<string> datumShifts, Collection<Point2D> sourcePoints, DistanceUnit targetXYMapUnit);

    [OperationContract]
    Collection<Point2D> ConvertXYToLatLong(string sourceGCCode, string targetGCCode, Collection<string> datumShifts, Collection<Point2D> sourcePoints);

    Collection<Point2D> ConvertXYToLatLongWithSpecifiedUnit(object coordTransform, Collection<Point2D> sourcePoints, DistanceUnit sourceXYMapUnit);

    [OperationContract]
    Collection<Point2D> ConvertXYToLatLongWithSpecifiedUnit(string sourceGCCode, string targetGCCode, Collection<string> datumShifts, Collection<Point2D> sourcePoints, DistanceUnit sourceXYMapUnit);

    Collection<Point2D> ConvertLatLongToLatLong(object coordTransform, Collection<Point2D> sourcePoints);

    [OperationContract]
    Collection<Point2D> ConvertLatLongToLatLong(string sourceGCCode, string targetGCCode, Collection<string> datumShifts, Collection<Point2D> sourcePoints);

    /// <summary>
    /// Takes a DatumShiftCollection as an argument instead of returning one, and returns a bool.
    /// </summary>
    bool ShowDatumShiftDialog(string sourceGC, string targetGC, DatumShiftCollection resultDatumShifts);

    string GetDatumShiftName(string datumShiftCode);

    string GetDatumFromProjectCoordinateSystem(string GCCode);

    string GetPRJFromCRSGCCode(string projectGcCode);

    bool DoesCoordinateSystemExists(string gcCode);

    DistanceUnit GetUnitFromGCCode(string externalGCcode);

    string GetHorizontalDatumName(string CRSGCCode);

    string GetEllipsoidName(string CRSGCCode);

    /// <summary>
    /// Here an EPSG code is an int, while GetEPSGFromCRSGCCode and GetDatumShiftGCCodeFromEPSG use
    /// strings, so convert when chaining them.
    /// </summary>
    string GetWktStringFromEPSG(int epsg);

    string GetGCCodeFromEPSG(int epsg);
}
