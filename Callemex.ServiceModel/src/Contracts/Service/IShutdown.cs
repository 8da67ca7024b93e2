/*
 * Session-bound duplex contract. Clients subscribe and unsubscribe by int key, ping, and receive
 * IShutdownCallback calls.
 */
namespace Callemex.ServiceModel.Contracts.Service;

using System.ServiceModel;

[ServiceContract(CallbackContract = typeof(IShutdownCallback), SessionMode = SessionMode.Required)]
public interface IShutdown
{
    [OperationContract]
    void Subscribe(int key);

    [OperationContract]
    void Unsubscribe(int key);

    [OperationContract]
    void Ping();
}
