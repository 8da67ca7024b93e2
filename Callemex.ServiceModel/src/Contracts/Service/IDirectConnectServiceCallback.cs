/*
 * Callback invoked on the client with a point collection. It is not one-way, so the service waits
 * until the client returns.
 */
namespace Callemex.ServiceModel.Contracts.Service;

using System.Collections.ObjectModel;
using System.ServiceModel;
using Callemex.Geometry;

[ServiceContract]
public interface IDirectConnectServiceCallback
{
    [OperationContract]
    void SetDigitizedPolygonAOI(Collection<Point2D> points);
}
