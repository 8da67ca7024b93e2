/*
 * Returns connection details as the concrete KingdomDataServiceConnectionInfo class rather than
 * the interface type.
 */
namespace Callemex.ServiceModel.Contracts.Service;

using System.ServiceModel;
using Callemex.ServiceModel.Contracts.Data;

[ServiceContract]
public interface IKingdomDataServiceInfo
{
    [OperationContract]
    KingdomDataServiceConnectionInfo GetKingdomDataServiceInfo();
}
