/*
 * Generic one-way publish keyed by subscription id. Callers get no reply or service errors.
 */
namespace Callemex.ServiceModel.Contracts.Service;

using System.ServiceModel;

[ServiceContract]
public interface IPublishingService<TData>
{
    [OperationContract(IsOneWay = true)]
    void Publish(string subscriptionId, TData changedData);
}
