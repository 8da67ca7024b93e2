// Operations of SpatialExtent3d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class SpatialExtent3d
    {
        /// <summary>
        /// Each read asks the native side for the min point and builds a new CoordPoint around the
        /// returned pointer, or gives null when that pointer is null. A write sends value's native
        /// pointer, or a null pointer when value is null.
        /// </summary>
        public virtual unsafe CoordPoint min
        {
            get { void* native = Module1.galrinia_SpatialExtent3d_get_min(unmanaged());
            return native == null ? null : new CoordPoint((galrinia_CoordPoint*)native); }
            set { Module1.galrinia_SpatialExtent3d_set_min(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// Same read and write pattern as min, against the native max entries; a null pointer reads
        /// back as null and null writes as a null pointer.
        /// </summary>
        public virtual unsafe CoordPoint max
        {
            get { void* native = Module1.galrinia_SpatialExtent3d_get_max(unmanaged());
            return native == null ? null : new CoordPoint((galrinia_CoordPoint*)native); }
            set { Module1.galrinia_SpatialExtent3d_set_max(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }
    }
}
