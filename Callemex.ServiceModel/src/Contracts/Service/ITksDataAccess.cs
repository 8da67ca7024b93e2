/*
 * Session-bound duplex contract paired with ITksDataAccessCallback. It has the same Subscribe,
 * Unsubscribe and Ping shape as IProEDataAccess. The GetVisible operations return IList<int>
 * values. RefreshFrom takes a DataChangedNotification.Origin value, while Refresh takes no
 * argument.
 */
namespace Callemex.ServiceModel.Contracts.Service;

using System.Collections.Generic;
using System.ServiceModel;

[ServiceContract(CallbackContract = typeof(ITksDataAccessCallback), SessionMode = SessionMode.Required)]
public interface ITksDataAccess
{
    [OperationContract]
    void Subscribe(string key);

    [OperationContract]
    void Unsubscribe(string key);

    [OperationContract]
    void Ping();

    [OperationContract]
    IList<int> GetVisibleAuthors();

    [OperationContract]
    IList<int> GetVisibleWells();

    [OperationContract]
    void TKSProjectSave();

    [OperationContract]
    void Refresh();

    [OperationContract]
    void TksVisibleSurveySave();

    [OperationContract]
    void RefreshFrom(DataChangedNotification.Origin applicationName);

    [OperationContract]
    void TksReloadRasterLogAlias();
}
