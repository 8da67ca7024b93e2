/*
 * Request-reply contract for reading and editing named point sets, pressure curves and their
 * attributes. It also gives read access to wells, boreholes, deviation surveys, time-depth data
 * and fault names. Most point-set operations address a set only by its name string, so after
 * RenamePointSet later calls must use the new name. LogOn and UnitTestLogOn are the only
 * operations with declared string faults. The two unit properties are exposed as operations
 * through their getters alone.
 */
using System.Collections.ObjectModel;
using System.ServiceModel;
using Callemex.ServiceModel.Dto;

namespace Callemex.ServiceModel.Contracts.Service;

[ServiceContract]
public interface IMicroSeismicDataService
{
    /// <summary>
    /// Unlike IDataService.LogOn, this takes no process id. Failures can arrive as
    /// FaultException&lt;string&gt; with a string Detail.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(string))]
    void LogOn(string projectPath, string user, string password, string authorName);

    /// <summary>
    /// Log on to the unit test main project
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(string))]
    void UnitTestLogOn();

    [OperationContract]
    bool ProjectIsLoggedOn();

    [OperationContract]
    Collection<EventPointSet> GetPointSets();

    [OperationContract]
    string SavePointSet(EventPointSet pointSet);

    [OperationContract]
    void DeletePointSet(string pointSetName);

    [OperationContract]
    Collection<WellDto> GetAllWells();

    [OperationContract]
    WellDto GetWellInformation(int id);

    [OperationContract]
    Collection<BoreholeDto> GetBoreholesByWellID(int wellId);

    [OperationContract]
    DeviationSurveyDto GetActiveDeviatedSurveyByBoreholeID(int boreholeId);

    /// <summary>
    /// Takes the borehole id as well as the survey id, while GetActiveDeviatedSurveyByBoreholeID
    /// needs only the borehole id.
    /// </summary>
    [OperationContract]
    DeviationSurveyDto GetDeviationSurveyById(int boreholeId, int deviationSurveyId);

    [OperationContract]
    Collection<WellDto> GetVisibleWellsWithTDCurves();

    [OperationContract]
    float GetProjectDatum();

    [OperationContract]
    Collection<string> GetMicroSeismicPointSetNames();

    [OperationContract]
    EventPointSet GetPointSet(string name);

    [OperationContract]
    Collection<double> GetAttributeValues(string pointSetName, string attributeName);

    [OperationContract]
    Collection<double> GetPressureCurveAttributeValues(string pointSetName, string attributeName);

    [OperationContract]
    Collection<TimeDepthDto> GetSharedTD();

    [OperationContract]
    Collection<WellDto> GetVisibleWells();

    /// <summary>
    /// activeTimeDepthId is an int?, so a caller may pass null instead of an id.
    /// </summary>
    [OperationContract]
    Collection<TimeDepthDto> GetTimeDepthDataByBorehole(int boreholeId, int? activeTimeDepthId);

    [OperationContract]
    Collection<string> GetFaultNames();

    /// <summary>
    /// Map in which project is reading surface coordinates
    /// </summary>
    DistanceUnit ProjectMapUnit
    {
        // OperationContract on the getter exposes the read as a get_ProjectMapUnit operation.
        // There is no setter, so clients cannot change the unit through this contract.
        [OperationContract]
        get;
    }

    /// <summary>
    /// Map in which project is reading vertical units
    /// </summary>
    DistanceUnit ProjectVerticalUnit
    {
        [OperationContract]
        get;
    }

    [OperationContract]
    string ExcelExportEventPointData(string fileName, string pointSetName, string subsetName);

    [OperationContract]
    Collection<string> GetAttributeNames(string pointSetName);

    /// <summary>
    /// Takes the same point-set and subset name pair as GetDataRows, so a caller can get a total
    /// before paging.
    /// </summary>
    [OperationContract]
    int GetDataRowCount(string pointSetName, string subsetName);

    /// <summary>
    /// Paged read that takes startIndex and pageSize along with the point-set and subset names used
    /// by GetDataRowCount.
    /// </summary>
    [OperationContract]
    Collection<EventPointRow> GetDataRows(string pointSetName, string subsetName, int startIndex, int pageSize);

    [OperationContract]
    void AppendPointSet(string pointSetName, EventPointSet pointSet);

    /// <summary>
    /// Metadata and values go as separate arguments, so the caller supplies both for one attribute
    /// in a single call.
    /// </summary>
    [OperationContract]
    void AddAttribute(string pointSetName, EventPointAttributeMetadata attribute, Collection<double> attributeValues);

    /// <summary>
    /// Takes several attribute names at once. The deletePointSetAttribute flag is passed through to
    /// the service unchanged.
    /// </summary>
    [OperationContract]
    void DeleteAttribute(string pointSetName, Collection<string> attributeNames, bool deletePointSetAttribute);

    [OperationContract]
    void AddEventPointSetMetadata(string pointSetName, EventPointSetMetadata eventPointSetMetadata);

    [OperationContract]
    void AddEventPressureCurveMetadata(string pointSetName, EventPointSetMetadata pressureCurveMetadata);

    [OperationContract]
    void AddPressureCurve(string pointSetName, EventPointSet pressureCurve);

    [OperationContract]
    void AppendPressureCurve(string pointSetName, EventPointSet pressureCurve);

    [OperationContract]
    void RenamePointSet(string oldName, string newName);

    [OperationContract]
    string BackupPointSetFiles();

    [OperationContract]
    bool IsNeedBackupMessage();

    [OperationContract]
    int DeleteDuplicateEventPoints(string pointSetName);
}
