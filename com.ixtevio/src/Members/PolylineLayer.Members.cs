// Operations of PolylineLayer: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PolylineLayer
    {
        public virtual unsafe string getName()
        {
            // Returns the native name as is. setName writes it through the same native object.
            return Module1.galrinia_PolylineLayer_getName(unmanaged());
        }

        public virtual unsafe void setName(string name)
        {
            Module1.galrinia_PolylineLayer_setName(unmanaged(), name);
        }

        public virtual unsafe CoordSystem getCoordinateSystem()
        {
            void* native = Module1.galrinia_PolylineLayer_getCoordinateSystem(unmanaged());
            // A null native result yields null, so the caller must check for it before using the
            // coordinate system.
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native);
        }

        public virtual unsafe PolylineFeature[] getFeatures()
        {
            // Each returned native pointer becomes a new PolylineFeature wrapper on every call.
            return NativeArray.Wrappers(Module1.galrinia_PolylineLayer_getFeatures(unmanaged()), p => new PolylineFeature((galrinia_PolylineFeature*)(void*)p));
        }

        public virtual unsafe void setFeatures(PolylineFeature[] features)
        {
            // Replaces the feature list with the elements' native pointers. Null elements are not
            // screened.
            Module1.galrinia_PolylineLayer_setFeatures(unmanaged(), NativeArray.Pointers(features, e => (IntPtr)e.unmanaged()));
        }

        public unsafe PolylineLayer(galrinia_PolylineLayer* native)
        {
            // Adopts the native pointer without a copy.
            _unmanaged = (galrinia_PolylineLayer*)native;
        }

        public PolylineLayer()
        {
        }
    }
}
