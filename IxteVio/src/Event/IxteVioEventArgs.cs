/*
 * Carries the sender's identity and stamp on every event that the event portals pass between
 * applications, and declares the abstract kinds of event built on it. Each class has two
 * constructors: one for an event made here to be sent, which stamps the current local time, the
 * application name, the machine name and the host operating system, and one for an event as
 * received, which takes every stamp as given. Both paths end in the base class's full constructor,
 * which is the only place the shared fields are set. Each subclass forwards both constructors
 * unchanged and leaves its own payload properties abstract.
 */
using System;
using IxteVio.Carto;
using IxteVio.Data;
using IxteVio.Data.Spatial;
using IxteVio.Unit;

namespace IxteVio.Event
{
    /// <summary>
    /// Base of the events passed between applications through the event portals: who sent
    /// the event, from where and when, with the sender's metadata.
    /// </summary>
    public abstract class IxteVioEventArgs : EventArgs
    {
        /// <summary>
        /// Readonly, so an event's stamps never change once it is built; a handler sees the same
        /// values the sender set.
        /// </summary>
        private readonly string m_senderId;
        private readonly IIxteVio m_ixteVio;
        private readonly DateTime m_timeStamp;
        private readonly string m_senderName;
        private readonly string m_hostName;
        private readonly string m_hostType;
        private readonly string m_metadata;
        private readonly string m_sendingPortalId;
        private readonly IEventPortal m_eventPortal;

        /// <summary>
        /// An event made here to be sent: it is stamped now, by this application on this host,
        /// through the given portal.
        /// </summary>
        protected internal IxteVioEventArgs(string senderId, IIxteVio galrinia, string metadata,
            IEventPortal eventPortal)
            : this(senderId, galrinia, DateTime.Now,
                galrinia == null ? null : galrinia.ApplicationName, Environment.MachineName,
                (Environment.OSVersion.Platform == PlatformID.Unix ? HostOperatingSystem.LINUX
                    : HostOperatingSystem.WINDOWS).ToString(),
                metadata, eventPortal == null ? null : eventPortal.Id, eventPortal)
        {
        }

        /// <summary>
        /// An event as received, with all that the sender stamped on it.
        /// </summary>
        protected internal IxteVioEventArgs(string senderId, IIxteVio galrinia, DateTime timeStamp,
            string senderName, string hostName, string hostType, string metadata,
            string sendingPortalId, IEventPortal eventPortal)
        {
            // No argument is checked: any of them may be null. With a null galrinia the sending
            // constructor also passes a null sender name, and with a null portal a null sending
            // portal id, so these properties then return null.
            m_senderId = senderId;
            m_ixteVio = galrinia;
            m_timeStamp = timeStamp;
            m_senderName = senderName;
            m_hostName = hostName;
            m_hostType = hostType;
            m_metadata = metadata;
            m_sendingPortalId = sendingPortalId;
            m_eventPortal = eventPortal;
        }

        /// <summary>
        /// Plain getters with no conversion. HostType holds the name of a HostOperatingSystem
        /// value, and the sending constructor reports every platform other than Unix as WINDOWS.
        /// TimeStamp is local time there, not UTC.
        /// </summary>
        public string SenderId { get { return m_senderId; } }
        public IIxteVio IxteVio { get { return m_ixteVio; } }
        public DateTime TimeStamp { get { return m_timeStamp; } }
        public string SenderName { get { return m_senderName; } }
        public string HostName { get { return m_hostName; } }
        public string HostType { get { return m_hostType; } }
        public string Metadata { get { return m_metadata; } }
        public string SendingPortalId { get { return m_sendingPortalId; } }
        public IEventPortal EventPortal { get { return m_eventPortal; } }
    }

    /// <summary>
    /// Marks the events that a user's action raises, sent through an IUserEventPortal.
    /// </summary>
    public interface IUserEvent
    {
    }

    /// <summary>
    /// A user's cursor position, sent through user portals and treated as spatial, so it must
    /// report the coordinate reference system that goes with Location.
    /// </summary>
    public abstract class CursorLocationEventArgs : IxteVioEventArgs, IUserEvent, ISpatialEvent
    {
        public abstract Point3d Location { get; }

        public abstract ICoordinateReferenceSystem EventCoordinateSystem { get; }

        /// <summary>
        /// Sending constructor: only passes its arguments on, so the stamping happens in
        /// IxteVioEventArgs.
        /// </summary>
        protected internal CursorLocationEventArgs(string senderId, IIxteVio galrinia, string metadata, IEventPortal eventPortal)
            : base(senderId, galrinia, metadata, eventPortal) {
        }

        /// <summary>
        /// Receiving constructor: keeps the sender's stamps as they arrived.
        /// </summary>
        protected internal CursorLocationEventArgs(
            string senderId, IIxteVio galrinia, DateTime timeStamp, string senderName,
            string hostName, string hostType, string metadata, string sendingPortalId, IEventPortal eventPortal)
            : base(senderId, galrinia, timeStamp, senderName, hostName, hostType, metadata, sendingPortalId, eventPortal) {
        }
    }

    /// <summary>
    /// A user's selection of GIS features, given as arrays of polygon, line string and point
    /// layers, together with the coordinate reference system of the event.
    /// </summary>
    public abstract class GISFeatureSelectionEventArgs : IxteVioEventArgs, IUserEvent, ISpatialEvent
    {
        public abstract IPolygonLayer[] PolygonLayers { get; }

        public abstract ILineStringLayer[] LineStringLayers { get; }

        public abstract IPointLayer[] PointLayers { get; }

        public abstract ICoordinateReferenceSystem EventCoordinateSystem { get; }

        protected internal GISFeatureSelectionEventArgs(string senderId, IIxteVio galrinia, string metadata, IEventPortal eventPortal)
            : base(senderId, galrinia, metadata, eventPortal) {
        }

        protected internal GISFeatureSelectionEventArgs(
            string senderId, IIxteVio galrinia, DateTime timeStamp, string senderName,
            string hostName, string hostType, string metadata, string sendingPortalId, IEventPortal eventPortal)
            : base(senderId, galrinia, timeStamp, senderName, hostName, hostType, metadata, sendingPortalId, eventPortal) {
        }
    }

    /// <summary>
    /// A user's map view, given as an extent polygon and a radius quantity with its own unit,
    /// together with the coordinate reference system of the event.
    /// </summary>
    public abstract class MapViewEventArgs : IxteVioEventArgs, IUserEvent, ISpatialEvent
    {
        public abstract IPolygon Extent { get; }

        public abstract DoubleQuantity Radius { get; }

        public abstract ICoordinateReferenceSystem EventCoordinateSystem { get; }

        protected internal MapViewEventArgs(string senderId, IIxteVio galrinia, string metadata, IEventPortal eventPortal)
            : base(senderId, galrinia, metadata, eventPortal) {
        }

        protected internal MapViewEventArgs(
            string senderId, IIxteVio galrinia, DateTime timeStamp, string senderName,
            string hostName, string hostType, string metadata, string sendingPortalId, IEventPortal eventPortal)
            : base(senderId, galrinia, timeStamp, senderName, hostName, hostType, metadata, sendingPortalId, eventPortal) {
        }
    }

    /// <summary>
    /// Raised by a spatial event portal when a received event can't be converted into the
    /// coordinate system a handler asked for.
    /// </summary>
    public abstract class SpatialConversionFailureEventArgs : IxteVioEventArgs
    {
        /// <summary>
        /// Unlike the other kinds here, it is neither a user event nor a spatial event, so it
        /// carries no coordinate system of its own.
        /// </summary>
        protected internal SpatialConversionFailureEventArgs(string senderId, IIxteVio galrinia, string metadata, IEventPortal eventPortal)
            : base(senderId, galrinia, metadata, eventPortal) {
        }

        protected internal SpatialConversionFailureEventArgs(
            string senderId, IIxteVio galrinia, DateTime timeStamp, string senderName,
            string hostName, string hostType, string metadata, string sendingPortalId, IEventPortal eventPortal)
            : base(senderId, galrinia, timeStamp, senderName, hostName, hostType, metadata, sendingPortalId, eventPortal) {
        }
    }

    /// <summary>
    /// A user's view along a wellbore, found by UWI or data key. It is a user event but not a
    /// spatial event, so it carries no coordinate reference system, only a depth type, a float Z
    /// range and a Z unit.
    /// </summary>
    public abstract class WellTrackViewEventArgs : IxteVioEventArgs, IUserEvent
    {
        public abstract string WellboreUWI { get; }

        public abstract IDataKey WellboreKey { get; }

        public abstract WellTrackDepthType DepthType { get; }

        public abstract float ZStart { get; }

        public abstract float ZEnd { get; }

        public abstract IUnit ZUnit { get; }

        protected internal WellTrackViewEventArgs(string senderId, IIxteVio galrinia, string metadata, IEventPortal eventPortal)
            : base(senderId, galrinia, metadata, eventPortal) {
        }

        protected internal WellTrackViewEventArgs(
            string senderId, IIxteVio galrinia, DateTime timeStamp, string senderName,
            string hostName, string hostType, string metadata, string sendingPortalId, IEventPortal eventPortal)
            : base(senderId, galrinia, timeStamp, senderName, hostName, hostType, metadata, sendingPortalId, eventPortal) {
        }
    }
}
