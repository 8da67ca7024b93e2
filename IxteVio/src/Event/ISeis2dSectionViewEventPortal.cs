/*
 * Defines a portal for announcing the seismic 2D section shown in a view. The event carries the
 * line name and geometry key, the data set name and key, a shot-point range, and a z range with
 * its unit. It extends only IUserEventPortal, so handlers are added without a coordinate system.
 */
using IxteVio.Data;
using IxteVio.Unit;

namespace IxteVio.Event
{
    public interface ISeis2dSectionViewEventPortal : IUserEventPortal
    {
        void AddSeis2dSectionViewEventHandler(
                    Seis2dSectionViewEventHandler h);

        void SendSeis2dSectionViewEvent(
                    string senderId,
                    string metadata,
                    string lineName,
                    IDataKey lineGeometry2dKey,
                    string dataSetName,
                    IDataKey postStack2dKey,
                    float startingShotPoint,
                    float endingShotPoint,
                    float zStart,
                    float zEnd,
                    IUnit zUnit);

        void RemoveEventHandler(
                    Seis2dSectionViewEventHandler h);
    }
}
