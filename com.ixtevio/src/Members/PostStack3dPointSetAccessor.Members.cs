// Operations of PostStack3dPointSetAccessor: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PostStack3dPointSetAccessor
    {
        public virtual unsafe DataArray1d getPoints(CoordPoint[] points)
        {
            // The points go over as native pointers without element null checks. The values come
            // back as a DataArray1d, or as null.
            void* native = Module1.galrinia_PostStack3dPointSetAccessor_getPoints(unmanaged(), NativeArray.Pointers(points, e => (IntPtr)e.unmanaged()));
            return native == null ? null : new DataArray1d((galrinia_cppUtil.DataArray1d*)native);
        }

        public virtual unsafe void setPoints(CoordPoint[] points, DataArray1d data)
        {
            // No check is made here that data holds one value per point.
            Module1.galrinia_PostStack3dPointSetAccessor_setPoints(unmanaged(), NativeArray.Pointers(points, e => (IntPtr)e.unmanaged()), (data == null ? null : (void*)data.unmanaged()));
        }

        /// <summary>
        /// This is an ordinary private method. C# finalizers use the ~ClassName syntax, so this
        /// method does not run on garbage collection by itself. It deletes the native object once
        /// and nulls the field.
        /// </summary>
        private unsafe void finalize()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }
    }
}
