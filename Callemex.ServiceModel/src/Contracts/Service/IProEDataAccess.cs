/*
 * Session-bound duplex contract paired with IProEDataAccessCallback. Subscribe and Unsubscribe
 * take a string key, and Ping and Shutdown are plain calls. The remaining operations read project
 * data or run computations. Unit queries return plain ints rather than an enum.
 */
namespace Callemex.ServiceModel.Contracts.Service;

using System.Collections.ObjectModel;
using System.ServiceModel;
using Callemex.ServiceModel.Dto;

[ServiceContract(CallbackContract = typeof(IProEDataAccessCallback), SessionMode = SessionMode.Required)]
public interface IProEDataAccess
{
    [OperationContract]
    void SaveProject();

    [OperationContract]
    AuthorDto GetAuthor();

    [OperationContract]
    int GetProjectMapUnit();

    [OperationContract]
    int GetProjectVerticalUnit();

    [OperationContract]
    Collection<GridDto> GetGrids();

    [OperationContract]
    Collection<PolygonDto> GetPolygons();

    /// <summary>
    /// The three ref collections are sent to the service and their values come back in the reply. A
    /// caller therefore reads areas and volumes from them after the call, separately from the bool
    /// result.
    /// </summary>
    [OperationContract]
    bool ComputeVolumes(
         bool isStructureGrid,
         Collection<int> selectedPolygonIds,
         Collection<int> propertyGridIds,
         bool isSwGridSelected,
         int upperGridId,
         int lowerGridId,
         int upperContactGridId,
         double upperContactConst,
         int lowerContactGridId,
         double lowerContactConst,
         ref Collection<double> polygonAreasInsideGrids,
         ref Collection<double> upperVolumes,
         ref Collection<double> lowerVolumes);

    [OperationContract]
    void Digitize(int volumeId);

    [OperationContract]
    double GetSubseaFromTvdSeismic(double contact);

    [OperationContract]
    Collection<WellSubsetDto> GetWellSubsets();

    [OperationContract]
    void Subscribe(string key);

    [OperationContract]
    void Unsubscribe(string key);

    [OperationContract]
    void Ping();

    [OperationContract]
    void Shutdown();
}
