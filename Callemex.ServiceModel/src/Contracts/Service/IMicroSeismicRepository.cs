/*
 * Point-set and pressure-curve contract with the same operation names and signatures as the
 * matching IMicroSeismicDataService members. It leaves out wells, logon, export and paging, and
 * adds a DataService property. UnitTestLogOn is the only operation with a declared string fault.
 */
namespace Callemex.ServiceModel.Contracts.Service;

using System.Collections.ObjectModel;
using System.ServiceModel;
using Callemex.ServiceModel.Dto;

[ServiceContract]
public interface IMicroSeismicRepository
{
    /// <summary>
    /// Both accessors carry OperationContract, so reading and assigning DataService become the
    /// separate operations get_DataService and set_DataService.
    /// </summary>
    IDataService DataService { 
        [OperationContract] 
        get; 
        [OperationContract] 
        set; }

    /// <summary>
    /// Log on to the unit test main project
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(string))]
    void UnitTestLogOn();

    /// <summary>
    /// These point-set members mirror IMicroSeismicDataService one for one, so a signature change
    /// in one contract leaves the other unchanged unless it is edited too.
    /// </summary>
    [OperationContract]
    Collection<EventPointSet> GetPointSets();

    [OperationContract]
    string SavePointSet(EventPointSet pointSet);

    [OperationContract]
    void DeletePointSet(string pointSetName);

    [OperationContract]
    EventPointSet GetPointSet(string name);

    [OperationContract]
    Collection<double> GetAttributeValues(string pointSetName, string attributeName);

    [OperationContract]
    Collection<double> GetPressureCurveAttributeValues(string pointSetName, string attributeName);

    [OperationContract]
    void AppendPointSet(string pointSetName, EventPointSet pointSet);

    [OperationContract]
    void AddAttribute(string pointSetName, EventPointAttributeMetadata attribute, Collection<double> attributeValues);

    [OperationContract]
    void AddEventPointSetMetadata(string pointSetName, EventPointSetMetadata eventPointSetMetadata);

    [OperationContract]
    void AddEventPressureCurveMetadata(string pointSetName, EventPointSetMetadata pressureCurveMetadata);

    [OperationContract]
    void DeleteAttribute(string pointSetName, Collection<string> attributeNames, bool deletePointSetAttribute);

    [OperationContract]
    void AddPressureCurve(string pointSetName, EventPointSet pressureCurve);

    [OperationContract]
    void AppendPressureCurve(string pointSetName, EventPointSet pressureCurve);

    [OperationContract]
    void RenamePointSet(string oldName, string newName);

    [OperationContract]
    int DeleteDuplicateEventPoints(string pointSetName);
}
