using System;
using IxteVio.Data;
using IxteVio.Unit;

namespace IxteVio.Event {

    /// <summary>
    /// Event args object that is used to fire Seis2dSectionView type events
    /// </summary>
    public abstract class Seis2dSectionViewEventArgs : IxteVioEventArgs, IUserEvent {

        /// <summary>
        /// Line Name or Collection name at the top level of the LineGeometry2d being described (or been set).
        /// The LineGeometry instance must be supplied to the page so that the event receivee can access the 
        /// geometry.
        /// </summary>
        public abstract String LineName { get; }

        /// <summary>
        /// IDataKey for the Stacked Seismic 2d Line Geometry visible on the Section View.
        /// </summary>
        public abstract IDataKey LineGeometry2dKey { get; }

        /// <summary>
        /// Data Set Name for the Stacked Seismic 2d data visible on the Section View.
        /// </summary>
        public abstract String DataSetName { get; }

        /// <summary>
        /// IDataKey for the Stacked Seismic 2d data visible on the Section View.
        /// </summary>
        public abstract IDataKey PostStack2dKey { get; }

        /// <summary>
        /// Starting shotpoint displayed on the Section View.
        /// </summary>
        public abstract Single StartingShotPoint { get; }

        /// <summary>
        /// Ending shotpoint displayed on the Section View.
        /// </summary>
        public abstract Single EndingShotPoint { get; }

        /// <summary>
        /// Z range Starting depth displayed on the Section View.
        /// </summary>
        public abstract Single ZStart { get; }

        /// <summary>
        /// Z range Ending depth displayed on the Section View.
        /// </summary>
        public abstract Single ZEnd { get; }

        /// <summary>
        /// Unit of the Z range starting and ending depth values.
        /// </summary>
        public abstract IUnit ZUnit { get; }

        /// <summary>
        /// The constructor used by IxteVio to create this type of free form event.
        /// </summary>
        /// <param name="senderId">Appplication specific unique identifier for the event sender.</param>
        /// <param name="galrinia">IxteVio object reference needed to support this event.</param>
        /// <param name="metadata">Event specific metdata (if any) that is being sent.</param>
        /// <param name="eventPortal">An object reference to the IEventPortal that will send the event</param>
        protected internal Seis2dSectionViewEventArgs(String senderId, IIxteVio galrinia, String metadata, IEventPortal eventPortal)
            : base(senderId, galrinia, metadata, eventPortal) {
        }

        /// <summary>
        /// The constructor used by IxteVio to re-create an event received from another application.
        /// </summary>
        /// <param name="senderId">Appplication specific unique identifier for the event sender.</param>
        /// <param name="galrinia">IxteVio object reference needed to support this event.</param>
        /// <param name="timeStamp">The string value of a Calendar timestamp that was taken by sender.</param>
        /// <param name="senderName">Name of application/user that sent the event.</param>
        /// <param name="hostName">Hostname of the sending application.</param>
        /// <param name="hostType">Hostectype of the sending application.</param>
        /// <param name="metadata">Event specific metdata (if any) that is being sent.</param>
        /// <param name="sendingPortalId">ID of IEventPortal implementation that sent the event.</param>
        /// <param name="eventPortal">An object reference to the IEventPortal that will send the event</param>
        protected internal Seis2dSectionViewEventArgs(
            String senderId, IIxteVio galrinia, DateTime timeStamp, String senderName,
            String hostName, String hostType, String metadata, String sendingPortalId
            , IEventPortal eventPortal)
          : base(senderId, galrinia, timeStamp, senderName, hostName, hostType, metadata, sendingPortalId, eventPortal) {
        }
    }
}
