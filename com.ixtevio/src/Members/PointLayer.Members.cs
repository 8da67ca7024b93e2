// Operations of PointLayer: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PointLayer
    {
        /// <summary>
        /// Name get and set each make one native call; nothing is stored in the wrapper.
        /// </summary>
        public virtual unsafe string getName()
        {
            return Module1.galrinia_PointLayer_getName(unmanaged());
        }

        public virtual unsafe void setName(string name)
        {
            Module1.galrinia_PointLayer_setName(unmanaged(), name);
        }

        /// <summary>
        /// Returns a new CoordSystem wrapper, or null when native code gives a null pointer.
        /// </summary>
        public virtual unsafe CoordSystem getCoordinateSystem()
        {
            void* native = Module1.galrinia_PointLayer_getCoordinateSystem(unmanaged());
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native);
        }

        /// <summary>
        /// Each call builds a new PointFeature array over the native features, so changes to the
        /// array take effect only through setFeatures.
        /// </summary>
        public virtual unsafe PointFeature[] getFeatures()
        {
            return NativeArray.Wrappers(Module1.galrinia_PointLayer_getFeatures(unmanaged()), p => new PointFeature((galrinia_PointFeature*)(void*)p));
        }

        /// <summary>
        /// Sends each feature's unmanaged() pointer to native code as the layer's new feature list.
        /// </summary>
        public virtual unsafe void setFeatures(PointFeature[] features)
        {
            Module1.galrinia_PointLayer_setFeatures(unmanaged(), NativeArray.Pointers(features, e => (IntPtr)e.unmanaged()));
        }

        /// <summary>
        /// Stores the pointer without copying it; no release method appears among these members.
        /// </summary>
        public unsafe PointLayer(galrinia_PointLayer* native)
        {
            _unmanaged = (galrinia_PointLayer*)native;
        }

        public PointLayer()
        {
        }
    }
}
