/*
 * Argument types for zone events. Each subclass passes a fixed ZoneEventType to
 * ZoneChangedEventArgs, so its kind matches its class, and ZoneSet just re-exposes the base Interp
 * value. Only the deleting args are cancellable.
 */
using FENVITEC.IP.API;

namespace FENVITEC.IP.Events
{
    public enum ZoneEventType
    {
        ZoneAdded,
        ZoneDeleting,
        ZoneResized,
        ZoneDeleted
    }

    public class ZoneChangedEventArgs : InterpEventArgs
    {
        readonly ZoneEventType _zoneEventType;
        /// <summary>
        /// Forwards the zone set and zone to InterpEventArgs together with a constant true, and
        /// stores the event kind in a readonly field.
        /// </summary>
        public ZoneChangedEventArgs(IZoneSet interp, IZone zone, ZoneEventType zoneEventType) :
            base(interp, zone, true)
        {
            _zoneEventType = zoneEventType;
        }

        public ZoneEventType ZoneEventType
        {
            get { return _zoneEventType; }
        }

        public IZoneSet ZoneSet
        {
            get { return Interp; }
        }

    }

    public class ZoneAddedEventArgs : ZoneChangedEventArgs
    {
        public ZoneAddedEventArgs(IZoneSet zoneSet, IZone zone) : 
            base(zoneSet, zone, ZoneEventType.ZoneAdded)
        {
        }
    }

    public class ZoneDeletingEventArgs : ZoneChangedEventArgs, ICancellable
    {
        public ZoneDeletingEventArgs(IZoneSet zoneSet, IZone zone) :
            base(zoneSet, zone, ZoneEventType.ZoneDeleting)
        {
            Cancellation = new Cancellation();
        }

        public Cancellation Cancellation { get; private set; }
    }

    public class ZoneResizedEventArgs : ZoneChangedEventArgs
    {
        public ZoneResizedEventArgs(IZoneSet zoneSet, IZone zone) :
            base(zoneSet, zone, ZoneEventType.ZoneResized)
        { }
    }

    public class ZoneDeletedEventArgs : ZoneChangedEventArgs
    {
        readonly string _zoneName;
        readonly double _topDepth;
        readonly double _bottomDepth;
        /// <summary>
        /// Passes a null zone to the base, so a subscriber gets the removed zone's details only
        /// from the name and the top and bottom depths copied here.
        /// </summary>
        public ZoneDeletedEventArgs(IZoneSet zoneSet, string zoneName, double topDepth, double bottomDepth) :
            base(zoneSet, null, ZoneEventType.ZoneDeleted)
        {
            _zoneName = zoneName;
            _topDepth = topDepth;
            _bottomDepth = bottomDepth;
        }

        public string ZoneName
        {
            get { return _zoneName; }
        }

        public double TopDepth
        {
            get { return _topDepth; }
        }

        public double BottomDepth
        {
            get { return _bottomDepth; }
        }
    }
}
