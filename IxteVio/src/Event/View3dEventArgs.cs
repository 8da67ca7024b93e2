using System;
using IxteVio;
using IxteVio.Unit;
using IxteVio.Carto;

namespace IxteVio.Event
{
    /// <summary>
    /// An event providing camera parameters to build  a 3d scene. 
    /// 
    /// <p>The camera is looking at the scene from the camera location. This event also provides some other convenient parameters.
    /// 
    /// </summary>
    public abstract class View3dEventArgs : IxteVioEventArgs, IUserEvent, ISpatialEvent
    {
        /// <summary>
        /// Local constructor; the base class supplies the timestamp and sender details.
        /// </summary>
        protected internal View3dEventArgs(String senderId, IIxteVio galrinia, String metadata, IEventPortal eventPortal)
            : base(senderId, galrinia, metadata, eventPortal)
        {
        }
        
        /// <summary>
        /// Constructor that rebuilds a received event while keeping the original sender, host and
        /// portal details.
        /// </summary>
        protected internal View3dEventArgs(String senderId, IIxteVio galrinia, DateTime timeStamp, String senderName, 
            String hostName, String hostType, String metadata, String sendingPortalId, IEventPortal eventPortal)
            :base(senderId,galrinia,timeStamp,senderName,hostName,hostType,metadata,sendingPortalId,eventPortal)
        {
        }

        /// <summary>
        /// Get the camera location.
        /// </summary>
        public abstract Vector3d CameraLocation { get; }
        
        /// <summary>
        /// Get the aspect ratio.
        /// </summary>
        public abstract float AspectRatio { get; }

        /// <summary>
        /// Get the near clipping plane distance.
        /// </summary>
        public abstract FloatQuantity NearClippingPlaneDistance { get; }

        /// <summary>
        /// Get the far clipping plane distance.
        /// </summary>
        public abstract FloatQuantity FarClippingPlaneDistance { get; }

        /// <summary>
        /// Get the focal distance.
        /// </summary>
        public abstract FloatQuantity FocalDistance { get; }

        /// <summary>
        /// Get the coordinate system for the event. Convert from this coordinate system to a system of your choice to view the data.
        /// </summary>
        public abstract ICoordinateReferenceSystem EventCoordinateSystem { get; }
    }
}
