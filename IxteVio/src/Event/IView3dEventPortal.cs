/*
 * Defines a portal for broadcasting a 3D view's camera: its location, aspect ratio, near and far
 * clipping distances and focal distance. The three distances are FloatQuantity values. Senders
 * state the camera location's coordinate system, and handlers name their own when added.
 */
using IxteVio.Carto;
using IxteVio.Unit;

namespace IxteVio.Event
{
    public interface IView3dEventPortal : IUserEventPortal, ISpatialEventPortal
    {
        void AddView3dEventHandler(
                    View3dEventHandler h,
                    ICoordinateReferenceSystem cs);

        void SendView3dEvent(
                    string senderId,
                    string metadata,
                    ICoordinateReferenceSystem coordinateSystem,
                    Vector3d cameraLocation,
                    float aspectRatio,
                    FloatQuantity nearClippingPlaneDistance,
                    FloatQuantity farClippingPlaneDistance,
                    FloatQuantity focalDistance);

        void RemoveEventHandler(
                    View3dEventHandler h);
    }
}
