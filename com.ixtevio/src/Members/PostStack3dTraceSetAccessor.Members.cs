// Operations of PostStack3dTraceSetAccessor: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PostStack3dTraceSetAccessor
    {
        public virtual unsafe DataArray2d getTraces(Point2d[] points)
        {
            // Trace locations go over as Point2d native pointers. The result is one DataArray2d,
            // or null.
            void* native = Module1.galrinia_PostStack3dTraceSetAccessor_getTraces(unmanaged(), NativeArray.Pointers(points, e => (IntPtr)e.unmanaged()));
            return native == null ? null : new DataArray2d((galrinia_cppUtil.DataArray2d*)native);
        }

        public virtual unsafe void setTraces(Point2d[] points, DataArray2d data)
        {
            // No check is made here that data matches the number of points.
            Module1.galrinia_PostStack3dTraceSetAccessor_setTraces(unmanaged(), NativeArray.Pointers(points, e => (IntPtr)e.unmanaged()), (data == null ? null : (void*)data.unmanaged()));
        }

        /// <summary>
        /// Deletes the native accessor once, then nulls the field so later calls do nothing.
        /// </summary>
        private unsafe void SWIGRelease()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }
    }
}
