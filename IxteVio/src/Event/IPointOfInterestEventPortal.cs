/*
 * Defines a portal for announcing a 3D location together with the Windows Forms mouse and key
 * event arguments that came with it. The sender states the location's coordinate system, and
 * handlers name their own when added.
 */
using System.Windows.Forms;
using IxteVio.Carto;

namespace IxteVio.Event
{
    public interface IPointOfInterestEventPortal : IUserEventPortal, ISpatialEventPortal
    {
        void AddPointOfInterestEventHandler(
                    PointOfInterestEventHandler h,
                    ICoordinateReferenceSystem cs);

        void SendPointOfInterestEvent(
                    string senderId,
                    string metadata,
                    ICoordinateReferenceSystem cs,
                    Point3d location,
                    MouseEventArgs mouseEventArgs,
                    KeyEventArgs keyEventArgs);

        void RemoveEventHandler(
                    PointOfInterestEventHandler l);
    }
}
