/*
 * Keeps the client's grid selection handlers in one multicast delegate and calls them when
 * fireGridSelectionEvent or raise_OnReceivedGridSelectionEvent runs. Subscription changes are
 * serialized by locking on the instance, while invocation works from a single read of the field. A
 * new listener has no native pointer and is unregistered. Explicit disposal defers to
 * deleteGridSelectionEventListener.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio {

    [ClassInterface(ClassInterfaceType.None),
    ComSourceInterfaces("com.ixtevio.IGridSelectionEvents"),
    Description("Listener for grid selection events.")]
    public partial class GridSelectionEventListener : IGridSelectionEventListener, 
                                              IDisposable {
        /* declarations */
        /** C# delegate from client application */
        private GridSelectionDelegate _event;
        unsafe private umGridSelectionEventListener* _unmanaged;
        private bool _registered;

        /** event method */
        [Description("Called when a grid selection event is received.")]
        public event GridSelectionDelegate OnReceivedGridSelectionEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // When no handler is stored yet, Combine yields value unchanged; each later add
                // appends to the end of the invocation list.
                _event = (GridSelectionDelegate)Delegate.Combine(_event, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // If the handler was added twice, only its last occurrence is taken out. The field
                // becomes null once the list is empty.
                _event = (GridSelectionDelegate)Delegate.Remove(_event, value);
            }
        }

        /* The event handler broadcast method. This method will be used
           to broadcast the OnReceivedGridSelectionEvent event. */
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_OnReceivedGridSelectionEvent(GridSelectionEvent value0) {
            GridSelectionDelegate delegateMethod = null;
            // The single read into a local keeps the null check and the call on the same delegate,
            // even if another thread unsubscribes in between.
            delegateMethod = _event;
            if (delegateMethod != null) {
                // An exception from any handler stops the remaining ones and propagates to whoever
                // raised the event.
                delegateMethod(value0);
            }
        }


        [Description("Default constructor.")]
        unsafe public GridSelectionEventListener() {
            // Both fields start at their empty states: not registered and no native listener.
            _registered = false;
            _unmanaged = null;
        }

        /**
          * Fires a grid selection event.
          *    @param GridSelectionEvent The grid selection event.
          */
        [Description("Fires a grid selection event.\n   @param GridSelectionEvent The grid selection event.")]
        virtual public void fireGridSelectionEvent(GridSelectionEvent GridSelectionEvent) {
            GridSelectionDelegate delegateMethod = null;
            // Fires exactly like the raise method; with zero subscribers nothing happens.
            delegateMethod = _event;
            if (delegateMethod != null) {
                delegateMethod(GridSelectionEvent);
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
            {
                deleteGridSelectionEventListener();
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
