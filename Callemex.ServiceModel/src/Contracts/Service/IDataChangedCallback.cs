/*
 * One-way callback contract: the service hands a ChangeSet to the client and does not wait for a
 * reply.
 */
using System.ServiceModel;
using Callemex.ServiceModel.Contracts.Data;
namespace Callemex.ServiceModel.Contracts.Service;

[ServiceContract]
public interface IDataChangedCallback
{
    [OperationContract(IsOneWay = true)]
    void OnDBChange(ChangeSet changeSet);
}
