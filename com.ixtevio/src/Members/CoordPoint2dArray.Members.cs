// Operations of CoordPoint2dArray: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class CoordPoint2dArray
    {
        public virtual unsafe CoordSystem cs
        {
            // Each read creates a new CoordSystem wrapper, so two reads give different objects for
            // the same native system. A null native result gives null.
            get { void* native = Module1.galrinia_CoordPoint2dArray_get_cs(unmanaged());
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native); }
            set { Module1.galrinia_CoordPoint2dArray_set_cs(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        public virtual unsafe Point2d[] points
        {
            // Each read calls the native getter again and wraps fresh Point2d objects. To change
            // the stored points, assign a whole array through the setter.
            get { return NativeArray.Wrappers(Module1.galrinia_CoordPoint2dArray_get_points(unmanaged()), p => new Point2d((galrinia_Point2d*)(void*)p)); }
            set { Module1.galrinia_CoordPoint2dArray_set_points(unmanaged(), NativeArray.Pointers(value, e => (IntPtr)e.unmanaged())); }
        }

        private unsafe void coordPoint2dArrayDelete()
        {
            // Deletes once; the cleared pointer makes repeat calls do nothing.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe CoordPoint2dArray(galrinia_CoordPoint2dArray* native)
        {
            _unmanaged = (galrinia_CoordPoint2dArray*)native;
        }

        public CoordPoint2dArray()
        {
        }
    }
}
