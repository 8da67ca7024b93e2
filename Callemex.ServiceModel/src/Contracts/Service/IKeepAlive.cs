/*
 * One-way ping. The caller does not wait and gets no service errors back.
 */
using System.ServiceModel;

namespace Callemex.ServiceModel.Contracts.Service;

[ServiceContract]
public interface IKeepAlive
{
    [OperationContract(IsOneWay = true)]
    void KeepAlive();
}
