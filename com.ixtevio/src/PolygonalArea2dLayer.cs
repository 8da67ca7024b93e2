using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio {

    /// <summary>
    /// Holds a raw pointer to a native galrinia_PolygonalArea2dLayer. All three pointer accessors return
    /// the same value, and the native object is released only when Dispose() is called.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None),
    Description("A structure for describing a layer with multiple polygonal area features.")]
    public partial class PolygonalArea2dLayer : IPolygonalArea2dLayer, IDisposable {
        /* declarations */
        unsafe private galrinia_PolygonalArea2dLayer* _unmanaged;

        /**
          * Default destructor.
          */
        [Description("Default destructor.")]
        unsafe private void deletePolygonalArea2dLayer() {
            galrinia_PolygonalArea2dLayer* p = _unmanaged;
            // A wrapper whose pointer was never set makes no native call here, so disposing it is
            // harmless.
            if (p != null) {
                _unmanaged = null;
                Module1.fmg(p, 1u);
            }
        }

        /* public methods */

        /**
          * Sets the coordinate system of the layer.
          * @param coordSystem The coordinate system to be set.
          */
        [Description("Sets the coordinate system of the layer.\n@param coordSystem The coordinate system to be set.")]
        virtual unsafe public void setCoordinateSystem(CoordSystem coordSystem) {
            // coordSystem must not be null. Its unmanaged() is read before the native call, so a
            // null argument throws NullReferenceException and nothing reaches native code.
            Module1.gxp(unmanaged(), coordSystem.unmanaged());
        }


        /**
          * Returns the pointer to the (unmanaged) wrapped galrinia_PolygonalArea2dLayer object.
          */
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PolygonalArea2dLayer object.")]
        unsafe public galrinia_PolygonalArea2dLayer* polygonalArea2dLayer() {
            // This goes through the virtual unmanaged(), so a subclass override also changes what
            // this accessor returns.
            return unmanaged();
        }

        /**
          * Returns the pointer to the (unmanaged) wrapped galrinia_PolygonalArea2dLayer object.
          */
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PolygonalArea2dLayer object.")]
        virtual unsafe public galrinia_PolygonalArea2dLayer* unmanaged() {
            return (galrinia_PolygonalArea2dLayer*)_unmanaged;
        }

        /**
          * Returns the pointer to the (unmanaged) wrapped galrinia_PolygonalArea2dLayer object.
          */
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PolygonalArea2dLayer object.")]
        [System.Runtime.CompilerServices.SpecialName]
        unsafe public galrinia_PolygonalArea2dLayer* op_Implicit() {
            // This also goes through unmanaged(), so it stays in step with the other accessors.
            return unmanaged();
        }

        /// <summary>
        /// Only the disposing path deletes the native object; a call with false does nothing.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
            {
                deletePolygonalArea2dLayer();
            }
        }

        public void Dispose() {
            Dispose(true);
            // The native object is already released at this point, so finalization is suppressed.
            GC.SuppressFinalize(this);
        }

    }
}
