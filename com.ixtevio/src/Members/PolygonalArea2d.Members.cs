// Operations of PolygonalArea2d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PolygonalArea2d
    {
        public virtual unsafe Point2d[] getOuterBoundary()
        {
            // Each returned native element is wrapped in a new Point2d, so every call yields new
            // wrapper objects around the native points.
            return NativeArray.Wrappers(Module1.galrinia_PolygonalArea2d_getOuterBoundary(unmanaged()), p => new Point2d((galrinia_Point2d*)(void*)p));
        }

        public virtual unsafe void setOuterBoundary(Point2d[] outerBoundary)
        {
            // Only each point's native pointer is passed. Unlike the single-object arguments in
            // these wrappers, the element lambda has no null check, so a null element reaches
            // e.unmanaged() as is.
            Module1.galrinia_PolygonalArea2d_setOuterBoundary(unmanaged(), NativeArray.Pointers(outerBoundary, e => (IntPtr)e.unmanaged()));
        }

        public virtual unsafe Point2d[] getInnerBoundary(int index)
        {
            // index selects one inner boundary and is passed without any range check, so any int
            // value reaches the native call.
            return NativeArray.Wrappers(Module1.galrinia_PolygonalArea2d_getInnerBoundary(unmanaged(), index), p => new Point2d((galrinia_Point2d*)(void*)p));
        }

        public virtual unsafe void setInnerBoundary(int index, Point2d[] innerBoundary)
        {
            // Replaces the boundary at index with the given points' native pointers. Pair it with
            // getInnerBoundary using the same index.
            Module1.galrinia_PolygonalArea2d_setInnerBoundary(unmanaged(), index, NativeArray.Pointers(innerBoundary, e => (IntPtr)e.unmanaged()));
        }

        /// <summary>
        /// Adopts the given native pointer as is, without copying it or checking it for null.
        /// </summary>
        public unsafe PolygonalArea2d(galrinia_PolygonalArea2d* native)
        {
            _unmanaged = (galrinia_PolygonalArea2d*)native;
        }

        /// <summary>
        /// Sets no native pointer of its own.
        /// </summary>
        public PolygonalArea2d()
        {
        }
    }
}
