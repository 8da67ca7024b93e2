// Operations of SpatialExtent: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class SpatialExtent
    {
        public virtual unsafe CoordSystemIntersectionType intersect(Coordinate coord)
        {
            // A null coord is sent as a null pointer. The integer result is cast to
            // CoordSystemIntersectionType without a range check.
            return (CoordSystemIntersectionType)Module1.galrinia_SpatialExtent_intersect(unmanaged(), (coord == null ? null : (void*)coord.unmanaged()));
        }

        public virtual unsafe CoordSystem cs
        {
            get { void* native = Module1.galrinia_SpatialExtent_get_cs(unmanaged());
            // Each read makes a new CoordSystem wrapper, or null. Setting null forwards a null
            // pointer.
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native); }
            set { Module1.galrinia_SpatialExtent_set_cs(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        public virtual unsafe CoordPoint minimum
        {
            get { void* native = Module1.galrinia_SpatialExtent_get_minimum(unmanaged());
            return native == null ? null : new CoordPoint((galrinia_CoordPoint*)native); }
            // The setter forwards the point as given. Nothing here checks it against maximum or
            // against cs.
            set { Module1.galrinia_SpatialExtent_set_minimum(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        public virtual unsafe CoordPoint maximum
        {
            get { void* native = Module1.galrinia_SpatialExtent_get_maximum(unmanaged());
            return native == null ? null : new CoordPoint((galrinia_CoordPoint*)native); }
            // maximum is stored separately from minimum, so keeping the two in order is left to
            // callers or the native side.
            set { Module1.galrinia_SpatialExtent_set_maximum(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        private unsafe void extentDelete()
        {
            // The null check and reset mean the native extent is deleted once, and later calls do
            // nothing.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe SpatialExtent(galrinia_SpatialExtent* native)
        {
            // The pointer is stored as received, and the cast is to the type it already has.
            _unmanaged = (galrinia_SpatialExtent*)native;
        }

        public SpatialExtent()
        {
        }
    }
}
