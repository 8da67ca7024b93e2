/*
 * Subscribe and Unsubscribe by string id. Both are request-reply, so callers wait for the reply.
 */
namespace Callemex.ServiceModel.Contracts.Service;

using System.ServiceModel;

[ServiceContract]
public interface ISubscriptionService
{
    [OperationContract]
    void Subscribe(string subscriptionId);

    [OperationContract]
    void Unsubscribe(string subscriptionId);
}
