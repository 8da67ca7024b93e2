/*
 * Wraps a native GIS feature selection event. Three accessors return one pointer, each going
 * through the virtual unmanaged(), and disposing with true hands cleanup to
 * deleteGISFeatureSelectionEvent.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio {

    [ClassInterface(ClassInterfaceType.None),
    Description("Event class for GIS Feature Selection events.")]
    public partial class GISFeatureSelectionEvent : Event, IGISFeatureSelectionEvent, IDisposable {
        /**
          * Returns the pointer to the (unmanaged) wrapped galrinia_GISFeatureSelectionEvent object.
          */
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_GISFeatureSelectionEvent object.")]
        unsafe public galrinia_GISFeatureSelectionEvent* gisFeatureSelectionEvent() {
            return unmanaged();
        }

        /**
          * Returns the pointer to the (unmanaged) wrapped galrinia_GISFeatureSelectionEvent object.
          */
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_GISFeatureSelectionEvent object.")]
        virtual unsafe public galrinia_GISFeatureSelectionEvent* unmanaged() {
            // Reinterprets the stored _unmanaged pointer as the GIS feature selection type without
            // any check, so the result is null whenever _unmanaged is null.
            return (galrinia_GISFeatureSelectionEvent*)_unmanaged;
        }

        /**
          * Returns the pointer to the (unmanaged) wrapped galrinia_GISFeatureSelectionEvent object.
          */
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_GISFeatureSelectionEvent object.")]
        [System.Runtime.CompilerServices.SpecialName]
        unsafe public galrinia_GISFeatureSelectionEvent* op_Implicit() {
            // Forwards to unmanaged(), so an override of unmanaged() changes what this returns
            // too.
            return unmanaged();
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // Only a true argument releases anything; with false the native object is left alone.
            if (disposing)
            {
                deleteGISFeatureSelectionEvent();
            }
        }

        public void Dispose() {
            Dispose(true);
            // Runs after the release above, so no finalizer runs for this object afterwards.
            GC.SuppressFinalize(this);
        }

    }
}
