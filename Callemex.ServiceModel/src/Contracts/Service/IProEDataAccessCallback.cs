/*
 * Request-reply callback, so the service waits for ForceShutdown to return.
 */
namespace Callemex.ServiceModel.Contracts.Service;

using System.ServiceModel;

[ServiceContract(SessionMode =  SessionMode.Required)]
public interface IProEDataAccessCallback
{
    [OperationContract]
    void ForceShutdown();
}
