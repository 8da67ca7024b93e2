// Operations of PostStack3dPlaneAccessor: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PostStack3dPlaneAccessor
    {
        public virtual unsafe DataArray2d getPlane(float plane)
        {
            // plane is a float passed unchanged. A null native result returns null rather than an
            // empty array.
            void* native = Module1.galrinia_PostStack3dPlaneAccessor_getPlane(unmanaged(), plane);
            return native == null ? null : new DataArray2d((galrinia_cppUtil.DataArray2d*)native);
        }

        public virtual unsafe void setPlane(float plane, DataArray2d data)
        {
            // A null data becomes a null pointer here instead of throwing.
            Module1.galrinia_PostStack3dPlaneAccessor_setPlane(unmanaged(), plane, (data == null ? null : (void*)data.unmanaged()));
        }

        /// <summary>
        /// Deletes the native accessor once and clears the field, so repeat calls do nothing.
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
