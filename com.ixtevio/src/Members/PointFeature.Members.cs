// Operations of PointFeature: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PointFeature
    {
        /// <summary>
        /// Name get and set each make one native call; nothing is stored in the wrapper.
        /// </summary>
        public virtual unsafe string getName()
        {
            return Module1.galrinia_PointFeature_getName(unmanaged());
        }

        public virtual unsafe void setName(string name)
        {
            Module1.galrinia_PointFeature_setName(unmanaged(), name);
        }

        /// <summary>
        /// Each call wraps every native point pointer in a new CoordPoint, so editing the returned
        /// array does nothing natively until setPoints is called.
        /// </summary>
        public virtual unsafe CoordPoint[] getPoints()
        {
            return NativeArray.Wrappers(Module1.galrinia_PointFeature_getPoints(unmanaged()), p => new CoordPoint((galrinia_CoordPoint*)(void*)p));
        }

        /// <summary>
        /// Sends each point's unmanaged() pointer to native code as the feature's new point list.
        /// </summary>
        public virtual unsafe void setPoints(CoordPoint[] points)
        {
            Module1.galrinia_PointFeature_setPoints(unmanaged(), NativeArray.Pointers(points, e => (IntPtr)e.unmanaged()));
        }

        /// <summary>
        /// Stores the pointer without copying it; no release method appears among these members.
        /// </summary>
        public unsafe PointFeature(galrinia_PointFeature* native)
        {
            _unmanaged = (galrinia_PointFeature*)native;
        }

        public PointFeature()
        {
        }
    }
}
