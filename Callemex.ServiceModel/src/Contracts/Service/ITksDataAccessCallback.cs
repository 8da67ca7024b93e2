/*
 * Request-reply callback, so the service waits for Shutdown to return.
 */
namespace Callemex.ServiceModel.Contracts.Service;

using System.ServiceModel;

[ServiceContract(SessionMode = SessionMode.Required)]
public interface ITksDataAccessCallback
{
    [OperationContract]
    void Shutdown();
}
