// Operations of CoordinateArray: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class CoordinateArray
    {
        public virtual unsafe CoordSystem cs
        {
            // Each read wraps the native pointer in a new CoordSystem, or returns null when native
            // code gives a null pointer. A null value is written as a null pointer.
            get { void* native = Module1.galrinia_CoordinateArray_get_cs(unmanaged());
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native); }
            set { Module1.galrinia_CoordinateArray_set_cs(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        public virtual unsafe CoordPoint[] points
        {
            // The lambda wraps each pointer it is handed in a new CoordPoint. Every read builds
            // fresh wrappers, and replacing an entry of the returned array does not send anything
            // back to native code.
            get { return NativeArray.Wrappers(Module1.galrinia_CoordinateArray_get_points(unmanaged()), p => new CoordPoint((galrinia_CoordPoint*)(void*)p)); }
            // The lambda takes each element's handle as an IntPtr. It reads e.unmanaged() with no
            // null check, so a null entry throws NullReferenceException.
            set { Module1.galrinia_CoordinateArray_set_points(unmanaged(), NativeArray.Pointers(value, e => (IntPtr)e.unmanaged())); }
        }

        /// <summary>
        /// Deletes once: the null check stops a double delete, and the reset makes later calls
        /// no-ops.
        /// </summary>
        private unsafe void coordinateArrayDelete()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// Keeps the pointer itself, not a copy of the native object.
        /// </summary>
        public unsafe CoordinateArray(galrinia_CoordinateArray* native)
        {
            _unmanaged = (galrinia_CoordinateArray*)native;
        }

        /// <summary>
        /// Sets no native pointer.
        /// </summary>
        public CoordinateArray()
        {
        }
    }
}
