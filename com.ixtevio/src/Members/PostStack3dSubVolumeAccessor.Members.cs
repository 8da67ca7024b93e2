// Operations of PostStack3dSubVolumeAccessor: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PostStack3dSubVolumeAccessor
    {
        public virtual unsafe DataArray3d getSubVolume()
        {
            // Takes no range arguments and returns the native sub-volume wrapped, or null.
            void* native = Module1.galrinia_PostStack3dSubVolumeAccessor_getSubVolume(unmanaged());
            return native == null ? null : new DataArray3d((galrinia_cppUtil.DataArray3d*)native);
        }

        public virtual unsafe void setSubVolume(DataArray3d data)
        {
            // A null data becomes a null pointer instead of throwing.
            Module1.galrinia_PostStack3dSubVolumeAccessor_setSubVolume(unmanaged(), (data == null ? null : (void*)data.unmanaged()));
        }

        /// <summary>
        /// Deletes the native accessor once and clears the field.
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
