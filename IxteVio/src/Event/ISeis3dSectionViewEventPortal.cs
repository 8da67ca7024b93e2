/*
 * Defines a portal for announcing the seismic 3D section shown in a view. The event carries the
 * survey name and geometry key, the volume name and key, the section's PostStack3dNode array, and
 * a z range with its unit. Like the 2D portal, it takes no coordinate system for handlers.
 */
using IxteVio.Data;
using IxteVio.Data.Bulk.Seismic;
using IxteVio.Unit;

namespace IxteVio.Event
{
    public interface ISeis3dSectionViewEventPortal : IUserEventPortal
    {
        void AddSeis3dSectionViewEventHandler(
                    Seis3dSectionViewEventHandler h);

        void SendSeis3dSectionViewEvent(
                    string senderId,
                    string metadata,
                    string surveyName,
                    IDataKey seismicGeometry3dKey,
                    string volumeName,
                    IDataKey postStack3dKey,
                    PostStack3dNode[] sectionNodes,
                    float zStart,
                    float zEnd,
                    IUnit zUnit);

        void RemoveEventHandler(
                    Seis3dSectionViewEventHandler h);
    }
}
