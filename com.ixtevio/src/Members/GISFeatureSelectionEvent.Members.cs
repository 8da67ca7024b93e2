// Operations of GISFeatureSelectionEvent: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class GISFeatureSelectionEvent
    {
        public virtual unsafe PointLayer[] getPointLayers()
        {
            // The native call returns an array of layer pointers. NativeArray.Wrappers turns each
            // pointer into a new PointLayer through the lambda, which casts the IntPtr to a raw
            // pointer first.
            return NativeArray.Wrappers(Module1.galrinia_GISFeatureSelectionEvent_getPointLayers(unmanaged()), p => new PointLayer((galrinia_PointLayer*)(void*)p));
        }

        public virtual unsafe void setPointLayers(PointLayer[] layers)
        {
            // The reverse of the getter: NativeArray.Pointers takes each layer's unmanaged()
            // pointer as an IntPtr, and that pointer array is what the native side receives.
            Module1.galrinia_GISFeatureSelectionEvent_setPointLayers(unmanaged(), NativeArray.Pointers(layers, e => (IntPtr)e.unmanaged()));
        }

        public virtual unsafe PolylineLayer[] getPolylineLayers()
        {
            // Same conversion as getPointLayers, applied to polyline layers: each returned pointer
            // gets its own PolylineLayer wrapper.
            return NativeArray.Wrappers(Module1.galrinia_GISFeatureSelectionEvent_getPolylineLayers(unmanaged()), p => new PolylineLayer((galrinia_PolylineLayer*)(void*)p));
        }

        public virtual unsafe void setPolylineLayers(PolylineLayer[] layers)
        {
            // Builds the pointer array from each polyline layer's native pointer before handing it
            // to the native setter.
            Module1.galrinia_GISFeatureSelectionEvent_setPolylineLayers(unmanaged(), NativeArray.Pointers(layers, e => (IntPtr)e.unmanaged()));
        }

        public virtual unsafe PolygonalArea2dLayer[] getPolygonalArea2dLayers()
        {
            // Each pointer in the returned array becomes a new PolygonalArea2dLayer wrapper.
            // Reading twice therefore yields separate managed arrays and wrappers.
            return NativeArray.Wrappers(Module1.galrinia_GISFeatureSelectionEvent_getPolygonalArea2dLayers(unmanaged()), p => new PolygonalArea2dLayer((galrinia_PolygonalArea2dLayer*)(void*)p));
        }

        public virtual unsafe void setPolygonalArea2dLayers(PolygonalArea2dLayer[] layers)
        {
            // Hands the native side one pointer per polygonal area layer, taken from each
            // element's unmanaged().
            Module1.galrinia_GISFeatureSelectionEvent_setPolygonalArea2dLayers(unmanaged(), NativeArray.Pointers(layers, e => (IntPtr)e.unmanaged()));
        }

        private unsafe void deleteGISFeatureSelectionEvent()
        {
            // The null check and the reset let this run more than once without deleting the native
            // event twice.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }
    }
}
