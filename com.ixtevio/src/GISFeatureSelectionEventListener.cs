/*
 * Collects client delegates for GIS feature selection events and invokes them when an event is
 * fired. Adding and removing handlers locks on the instance, while firing reads the current
 * delegate once without a lock. The constructor starts the listener unregistered with no native
 * listener pointer. Dispose(true) passes cleanup to deleteGISFeatureSelectionEventListener.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio {

    [ClassInterface(ClassInterfaceType.None),
    ComSourceInterfaces("com.ixtevio.IGISFeatureSelectionEvents"),
    Description("Listener for GIS feature selection events.")]
    public partial class GISFeatureSelectionEventListener : IGISFeatureSelectionEventListener, 
                                                    IDisposable {
        /* declarations */
        /** C# delegate from client application */
        private GISFeatureSelectionDelegate _event;
        unsafe private umGISFeatureSelectionEventListener* _unmanaged;
        private bool _registered;

        /** event method */
        [Description("Called when a GIS feature selection event is received.")]
        public event GISFeatureSelectionDelegate OnReceivedGISFeatureSelectionEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Combine with a null _event returns value itself, so the first subscriber becomes
                // the whole invocation list.
                _event = (GISFeatureSelectionDelegate)Delegate.Combine(_event, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Remove drops the last matching occurrence. Removing the only handler leaves
                // _event null, and removing one that is not present leaves it unchanged.
                _event = (GISFeatureSelectionDelegate)Delegate.Remove(_event, value);
            }
        }

        /* The event handler broadcast method. This method will be used
           to broadcast the OnReceivedGISFeatureSelectionEvent event. */
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_OnReceivedGISFeatureSelectionEvent(GISFeatureSelectionEvent value0) {
            GISFeatureSelectionDelegate delegateMethod = null;
            // The field is copied to a local, so a concurrent unsubscribe between the null check
            // and the call cannot cause a null invocation.
            delegateMethod = _event;
            if (delegateMethod != null) {
                // Handlers run in subscription order. If one throws, the rest are skipped and the
                // exception reaches the caller.
                delegateMethod(value0);
            }
        }


        [Description("Default constructor.")]
        unsafe public GISFeatureSelectionEventListener() {
            // A new listener starts with no native counterpart and is not registered.
            _registered = false;
            _unmanaged = null;
        }

        /**
          * Fires a GIS feature selection event.
          *    @param gisFeatureSelectionEvent The GIS feature selection event.
          */
        [Description("Fires a GIS feature selection event.\n   @param gisFeatureSelectionEvent The GIS feature selection event.")]
        virtual public void fireGISFeatureSelectionEvent(GISFeatureSelectionEvent gisFeatureSelectionEvent) {
            GISFeatureSelectionDelegate delegateMethod = null;
            // Uses the same snapshot-then-invoke steps as
            // raise_OnReceivedGISFeatureSelectionEvent; with no subscribers the call does nothing.
            delegateMethod = _event;
            if (delegateMethod != null) {
                delegateMethod(gisFeatureSelectionEvent);
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
            {
                deleteGISFeatureSelectionEventListener();
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
