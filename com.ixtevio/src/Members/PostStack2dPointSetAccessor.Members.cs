// Operations of PostStack2dPointSetAccessor: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PostStack2dPointSetAccessor
    {
        public virtual unsafe DataArray1d getPoints(Point2d[] points)
        {
            // The points go over as native pointers and the values come back as one DataArray1d,
            // or as null when the native call returns none.
            void* native = Module1.galrinia_PostStack2dPointSetAccessor_getPoints(unmanaged(), NativeArray.Pointers(points, e => (IntPtr)e.unmanaged()));
            return native == null ? null : new DataArray1d((galrinia_cppUtil.DataArray1d*)native);
        }

        public virtual unsafe void setPoints(Point2d[] points, DataArray1d data)
        {
            // points and data are passed together. This wrapper does not check that data holds one
            // value per point.
            Module1.galrinia_PostStack2dPointSetAccessor_setPoints(unmanaged(), NativeArray.Pointers(points, e => (IntPtr)e.unmanaged()), (data == null ? null : (void*)data.unmanaged()));
        }

        /// <summary>
        /// Deletes the native accessor once and nulls the field, so repeated calls do nothing.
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
