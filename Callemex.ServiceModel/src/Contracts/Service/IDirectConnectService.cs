/*
 * Session-bound duplex contract. Clients must implement IDirectConnectServiceCallback, which the
 * service calls back during the session.
 */
namespace Callemex.ServiceModel.Contracts.Service;

using System.ServiceModel;

[ServiceContract(CallbackContract = typeof(IDirectConnectServiceCallback), SessionMode = SessionMode.Required)]
public interface IDirectConnectService
{
    [OperationContract]
    void DigitizeAOI();

    [OperationContract]
    void RemoveDigitizedAOI();
}
