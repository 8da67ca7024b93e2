using System;
using IxteVio.Carto;

namespace IxteVio.Event
{
	/// <summary>
	/// Parent class for <tt>PointOfInteresEventArgs</tt>
	/// and <tt>Globe3dPointOfInterestEventArgs</tt>.
	/// </summary>
	public abstract class PointOfInterestEventArgs 
        : IxteVioEventArgs, IUserEvent, ISpatialEvent
	{
        #region Enumerations

        /// <summary>
        /// Identifies the mouse button pushed when the event was dispatched.
        /// </summary>
        public enum MouseButton
        {
            /// <summary>No buttons were pushed.</summary>
            NONE                    = 0,

            /// <summary>The left mouse button was pressed.</summary>
            BUTTON_1                = 1,
            
            /// <summary>The middle mouse button was pressed. This is not
            /// possible on all systems.</summary>
            BUTTON_2                = 2,

            /// <summary>The right mouse button was pressed.</summary>
            BUTTON_3                = 3,
        }

        #endregion

        #region Public Abstract Properties

        /// <summary>
        /// The point in space associated with this event
        /// </summary>
        public abstract Point3d Location
        {
            // The point is given in the coordinate reference system reported by
            // EventCoordinateSystem.
            get;
        }

        /// <summary>
        /// Returns true if the alt key was depressed, false
        /// otherwise.
        /// </summary>
        /// <returns>True if the alt key was depressed during the
        /// action that lead to this event, false otherwise.</returns>
        public abstract bool AltKey { get; }

        /// <summary>
        /// Returns true if the control key was depressed, false
        /// otherwise.
        /// </summary>
        /// <returns>True if the control key was depressed during the
        /// action that lead to this event, false otherwise.</returns>
        public abstract bool CtrlKey { get; }

        /// <summary>
        /// Returns true if the meta key was depressed, false otherwise.
        /// </summary>
        /// <returns>True if the meta key was depressed during the
        /// action that lead to this event, false otherwise.</returns>
        public abstract bool MetaKey { get; }

        /// <summary>
        /// Returns true if the shift key was depressed, false otherwise.
        /// </summary>
        /// <returns>True if the shift key was depressed during the
        /// action that lead to this event, false otherwise.</returns>
        public abstract bool ShiftKey { get; }

        /// <summary>
        /// Identifies the mouse button pressed when the event was
        /// dispatched.
        /// </summary>
        /// <returns>Button number.</returns>
        public abstract MouseButton Button { get; }

        /// <summary>
        /// The coordinate reference system of the system that dispatched the 
        /// event.
        /// </summary>
        public abstract ICoordinateReferenceSystem EventCoordinateSystem
        {
            // Use this system when interpreting Location. The values in Location are only
            // meaningful in this system.
            get;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs a new instance of
        /// the <tt>PointOfInterestEventArgs</tt> class.
        /// </summary>
        /// <param name="senderId">The server-side id of the client
        /// posting this event.</param>
        /// <param name="galrinia">The object through which the host instance
        /// was retrieved. Not <tt>null</tt>.</param>
        /// <param name="timeStamp">The time when this event was created.</param>
        /// <param name="senderName">The user name of the client posting
        /// this event.</param>
        /// <param name="hostName">The host name of the client posting
        /// this event.</param>
        /// <param name="hostType">The host type of the client posting
        /// this event.</param>
        /// <param name="metadata">The GalriniaObject instances broadcast with
        /// this event. This string is an XML representation that is consumed
        /// by GalriniaObjectFactory.FromXmlRepresentation().</param>
        /// <param name="sendingPortalId">The portalId of the outgoing portal
        /// that this event was posted to.</param>
        /// <param name="eventPortal">The EventPortal for this event (not
        /// necessarily unique to the IxteVio object).</param>
		protected internal PointOfInterestEventArgs(String senderId, IIxteVio galrinia,
			System.DateTime timeStamp, String senderName, String hostName,
            String hostType, String metadata, String sendingPortalId, 
            IEventPortal eventPortal)
            : base(senderId, galrinia, timeStamp, senderName,
            hostName, hostType, metadata, sendingPortalId, eventPortal)
        {}

        /// <summary>
        /// Constructs a new instance of
        /// the <tt>PointOfInterestEventArgs</tt> class.
        /// </summary>
        /// <param name="senderId">The server-side id of the client
        /// posting this event.</param>
        /// <param name="galrinia">The object through which the host instance
        /// was retrieved. Not <tt>null</tt>.</param>
        /// <param name="metadata">The GalriniaObject instances broadcast with
        /// this event. This string is an XML representation that is consumed
        /// by GalriniaObjectFactory.FromXmlRepresentation().</param>
        /// <param name="eventPortal">The EventPortal for this event (not
        /// necessarily unique to the IxteVio object).</param>
		protected internal PointOfInterestEventArgs(String senderId, IIxteVio galrinia,
			String metadata, IEventPortal eventPortal)
            : base(senderId, galrinia, metadata, eventPortal)
        {}

        #endregion
    }
}
