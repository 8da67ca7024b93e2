// Operations of PolygonalArea2dLayer: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PolygonalArea2dLayer
    {
        public virtual unsafe string getName()
        {
            // Returns the native string as is. setName below writes through the same native
            // object.
            return Module1.galrinia_PolygonalArea2dLayer_getName(unmanaged());
        }

        public virtual unsafe void setName(string name)
        {
            Module1.galrinia_PolygonalArea2dLayer_setName(unmanaged(), name);
        }

        public virtual unsafe CoordSystem getCoordinateSystem()
        {
            void* native = Module1.galrinia_PolygonalArea2dLayer_getCoordinateSystem(unmanaged());
            // A null native result maps to null rather than to a wrapper around a null pointer, so
            // callers must test for null before using the coordinate system.
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native);
        }

        public virtual unsafe PolygonalArea2dFeature[] getFeatures()
        {
            // Builds a new PolygonalArea2dFeature wrapper for each returned native pointer on
            // every call.
            return NativeArray.Wrappers(Module1.galrinia_PolygonalArea2dLayer_getFeatures(unmanaged()), p => new PolygonalArea2dFeature((galrinia_PolygonalArea2dFeature*)(void*)p));
        }

        public virtual unsafe void setFeatures(PolygonalArea2dFeature[] features)
        {
            // Sends the features as an array of native pointers. Unlike the single-object
            // arguments, elements get no null check.
            Module1.galrinia_PolygonalArea2dLayer_setFeatures(unmanaged(), NativeArray.Pointers(features, e => (IntPtr)e.unmanaged()));
        }

        public unsafe PolygonalArea2dLayer(galrinia_PolygonalArea2dLayer* native)
        {
            // Stores the native pointer unchanged.
            _unmanaged = (galrinia_PolygonalArea2dLayer*)native;
        }

        /// <summary>
        /// Sets no native pointer here.
        /// </summary>
        public PolygonalArea2dLayer()
        {
        }
    }
}
