/*
 * Read-only view of a connection's author, project path and process id.
 */
namespace Callemex.ServiceModel.Contracts.Service;

public interface IKingdomDataServiceConnectionInfo
{
    string Author { get; }

    string ProjectPath { get; }

    int TksProcessId { get; } 
}
