// Operations of Coordinate: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class Coordinate
    {
        public virtual unsafe CoordSystem cs
        {
            // Each read asks native code for the current pointer and builds a new CoordSystem
            // around it. Two reads give two distinct C# objects even for the same native pointer,
            // and a null pointer gives null.
            get { void* native = Module1.galrinia_Coordinate_get_cs(unmanaged());
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native); }
            // A null value is sent as a null pointer. Otherwise the handle of value is passed,
            // with no copy made here.
            set { Module1.galrinia_Coordinate_set_cs(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        public virtual unsafe CoordPoint point
        {
            // Follows the same pattern as cs: a fresh CoordPoint per read, null for a null
            // pointer, and a null value written as a null pointer.
            get { void* native = Module1.galrinia_Coordinate_get_point(unmanaged());
            return native == null ? null : new CoordPoint((galrinia_CoordPoint*)native); }
            set { Module1.galrinia_Coordinate_set_point(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// Deletes the native object once, then clears _unmanaged so a second call finds null and
        /// does nothing.
        /// </summary>
        private unsafe void coordinateDelete()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// Stores the pointer without copying the native object it points to.
        /// </summary>
        public unsafe Coordinate(galrinia_Coordinate* native)
        {
            _unmanaged = (galrinia_Coordinate*)native;
        }

        /// <summary>
        /// Sets no native pointer.
        /// </summary>
        public Coordinate()
        {
        }
    }
}
