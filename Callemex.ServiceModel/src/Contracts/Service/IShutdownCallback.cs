/*
 * Both calls are request-reply. RequestShutdown returns the client's bool answer to the service.
 */
namespace Callemex.ServiceModel.Contracts.Service;

using System.ServiceModel;

[ServiceContract(SessionMode = SessionMode.Required)]
public interface IShutdownCallback
{
    [OperationContract]
    void ForceShutdown();

    [OperationContract]
    bool RequestShutdown();
}
