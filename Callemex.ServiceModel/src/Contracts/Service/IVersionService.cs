/*
 * Returns the service version string and checks a client version string.
 */
namespace Callemex.ServiceModel.Contracts.Service;

using System.ServiceModel;

[ServiceContract]
public interface IVersionService
{
    [OperationContract]
    string GetServiceVersion();

    [OperationContract]
    bool IsClientVersionSupported(string version);
}
