// Operations of UByteDataArray3d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class UByteDataArray3d
    {
        public virtual unsafe byte get(uint i1, uint i2, uint i3)
        {
            // Reads the byte at (i1, i2, i3); all three indices are uint.
            return Module1.galrinia_UByteDataArray3d_get(unmanaged(), i1, i2, i3);
        }

        public virtual unsafe byte getSafe(uint i1, uint i2, uint i3)
        {
            // Same three indices, sent to the native getSafe entry.
            return Module1.galrinia_UByteDataArray3d_getSafe(unmanaged(), i1, i2, i3);
        }

        public virtual unsafe void set(uint i1, uint i2, uint i3, byte value)
        {
            // Writes value at (i1, i2, i3).
            Module1.galrinia_UByteDataArray3d_set(unmanaged(), i1, i2, i3, value);
        }

        public virtual unsafe void setSafe(uint i1, uint i2, uint i3, byte value)
        {
            // Same arguments as set, sent to the native setSafe entry.
            Module1.galrinia_UByteDataArray3d_setSafe(unmanaged(), i1, i2, i3, value);
        }

        public virtual unsafe void setAll(byte value)
        {
            // One native call fills with value, instead of a set call per element.
            Module1.galrinia_UByteDataArray3d_setAll(unmanaged(), value);
        }

        public static unsafe UByteDataArray3d narrow(DataArray3d value)
        {
            // A null DataArray3d is sent as a null pointer. Unlike the 1d and 2d forms, the result
            // is cast to UnmanagedUByteDataArray3d*.
            void* native = Module1.galrinia_UByteDataArray3d_narrow((value == null ? null : (void*)value.unmanaged()));
            // A null native result is returned as null.
            return native == null ? null : new UByteDataArray3d((UnmanagedUByteDataArray3d*)native);
        }

        private unsafe void igy()
        {
            // Deletes only while a pointer is held and then clears it, so calling igy twice
            // deletes once.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe UByteDataArray3d(UnmanagedUByteDataArray3d* native)
        {
            // Stores the pointer in this class's field and, cast to
            // galrinia_cppUtil.AbstractDataArray*, in base._unmanaged, so base members and this
            // class share one native array.
            _unmanaged = (UnmanagedUByteDataArray3d*)native;
            base._unmanaged = (galrinia_cppUtil.AbstractDataArray*)native;
        }

        public UByteDataArray3d()
        {
        }
    }
}
