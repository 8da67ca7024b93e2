/*
 * Neither interface carries ServiceContract. Both Receive methods are one-way and return void.
 */
namespace Callemex.ServiceModel.Contracts.Service;

using System.ServiceModel;

public interface ISubscriber
{
    [OperationContract(IsOneWay = true)]
    void Receive();
}

public interface ISubscriber<TData>
{
    [OperationContract(IsOneWay = true)]
    void Receive(TData data);
}
