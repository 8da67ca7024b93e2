/*
 * Defines a portal for announcing the depth window shown for a wellbore. The event carries the
 * wellbore's identifier string and key, a depth type, and a z range with its unit. Handlers are
 * added without a coordinate system.
 */
using IxteVio.Data;
using IxteVio.Unit;

namespace IxteVio.Event
{
    /// <summary>
    /// Values run 0, 1 and 2 in declaration order. SendWellTrackViewEvent takes one of them
    /// alongside zStart, zEnd and zUnit.
    /// </summary>
    public enum WellTrackDepthType
    {
        MD = 0,
        TVD,
        TVDSS
    }

    public interface IWellTrackViewEventPortal : IUserEventPortal
    {
        void AddWellTrackViewEventHandler(
                    WellTrackViewEventHandler h);

        void SendWellTrackViewEvent(
                    string senderId,
                    string metadata,
                    string wellboreUWI,
                    IDataKey wellboreKey,
                    WellTrackDepthType depthType,
                    float zStart,
                    float zEnd,
                    IUnit zUnit);

        void RemoveEventHandler(
                    WellTrackViewEventHandler h);
    }
}
