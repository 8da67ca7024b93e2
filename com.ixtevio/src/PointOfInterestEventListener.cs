/*
 * Delivers point-of-interest events to managed subscribers. Handlers attach through the
 * OnReceivedPointOfInterestEvent event, whose synchronized add and remove update a private
 * delegate field. firePointOfInterestEvent, or the protected raise_ method, then invokes that
 * delegate with the event. The listener starts unregistered with a null unmanaged pointer, and
 * Dispose runs the SWIGRelease step.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("com.ixtevio.IPointOfInterestEvents")]
    [Description("Listener for point of interest events.")]
    public partial class PointOfInterestEventListener : IPointOfInterestEventListener, System.IDisposable
    {
        private PointOfInterestDelegate OnReceivedPointOfInterestEventEvent;

        [Description("Default constructor.")]
        public unsafe PointOfInterestEventListener()
        {
            _registered = false;
            _unmanaged = (umPointOfInterestEventListener*)0;
        }

        [Description("Fires a point of interest event.\n   @param pointOfInterestEvent The point of interest event.")]
        public virtual void firePointOfInterestEvent(PointOfInterestEvent pointOfInterestEvent)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // after the null test cannot make the call hit null. Handlers run in subscription
            // order on the calling thread, and one that throws stops the rest.
            PointOfInterestDelegate tmp = OnReceivedPointOfInterestEventEvent;
            if (tmp != null) tmp(pointOfInterestEvent);
        }

        #region IDisposable member
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
			if (disposing) {
                this.SWIGRelease();
        	}
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
        #region IPointOfInterestEventListener member
        [Description("Called when a point of interest event is received.")]
        public event PointOfInterestDelegate OnReceivedPointOfInterestEvent {
            // Synchronized locks on this instance, so two threads adding at once cannot lose a
            // subscription in the read-combine-write.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                OnReceivedPointOfInterestEventEvent = (PointOfInterestDelegate)System.Delegate.Combine(OnReceivedPointOfInterestEventEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Removing the last handler sets the field to null, which the null tests before
                // invoking rely on.
                OnReceivedPointOfInterestEventEvent = (PointOfInterestDelegate)System.Delegate.Remove(OnReceivedPointOfInterestEventEvent, value);
            }
        }

        protected void raise_OnReceivedPointOfInterestEvent(PointOfInterestEvent value0)
        {
            PointOfInterestDelegate tmp = null;
            tmp = OnReceivedPointOfInterestEventEvent;
            if (tmp != null) tmp(value0);
        }
        #endregion

        private unsafe umPointOfInterestEventListener* _unmanaged = (umPointOfInterestEventListener*)0;
        private bool _registered;
    }
}
