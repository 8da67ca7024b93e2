using System;
using IxteVio.Carto;
using IxteVio.Data.Bulk;
using IxteVio.Data.Bulk.Shapes;
using IxteVio.Unit;

namespace IxteVio.Event {

    /// <summary>
    /// Event args object that is used to fire GridSelection type events
    /// </summary>
    public abstract class GridSelectionEventArgs : IxteVioEventArgs, IUserEvent, ISpatialEvent {
        /// <summary>
        /// Name of the grid being described.
        /// </summary>
        public abstract String GridName { get; }

        /// <summary>
        /// Null value for the grid data
        /// </summary>
        public abstract ScalarData NullValue { get; }

        /// <summary>
        /// Data unit for the grid data
        /// </summary>
        public abstract IUnit DataUnit { get; }

        /// <summary>
        /// Extent of the grid, the two Point2d values in the array represent total 
        /// upper,left and lower,right corners of the grid.
        /// </summary>
        public abstract Point2d[] Extent { get; }

        /// <summary>
        /// IBulkDataAccessor that can be used to get the grid data.
        /// </summary>
        public abstract IGrid2dAccessor Accessor { get; }

        /// <summary>
        /// Coordinate system object representing the coordinate system used with 
        /// the extent data.
        /// </summary>
        public abstract ICoordinateReferenceSystem EventCoordinateSystem { get; }


        /// <summary>
        /// The constructor used by IxteVio to create this type of free form event.
        /// </summary>
        /// <param name="senderId">Appplication specific unique identifier for the event sender.</param>
        /// <param name="galrinia">IxteVio object reference needed to support this event.</param>
        /// <param name="metadata">Event specific metdata (if any) that is being sent.</param>
        /// <param name="eventPortal">An object reference to the IEventPortal that will send the event</param>
        protected internal GridSelectionEventArgs(String senderId, IIxteVio galrinia, String metadata, IEventPortal eventPortal)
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
        protected internal GridSelectionEventArgs(
            String senderId, IIxteVio galrinia, DateTime timeStamp, String senderName,
            String hostName, String hostType, String metadata, String sendingPortalId
            , IEventPortal eventPortal)
          : base(senderId, galrinia, timeStamp, senderName, hostName, hostType, metadata, sendingPortalId, eventPortal) {
        }
    }
}
