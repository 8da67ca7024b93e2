/*
 * Arguments travel as object[], so each runtime type must be known to the serializer.
 */
namespace Callemex.ServiceModel.Contracts.Service;

using System.ServiceModel;

[ServiceContract]
public interface IMessagingService
{
    [OperationContract]
    void SendMessage(string featureName, int messageId, object[] arguments);
}
