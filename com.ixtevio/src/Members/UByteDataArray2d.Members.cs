// Operations of UByteDataArray2d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class UByteDataArray2d
    {
        public virtual unsafe byte get(uint i1, uint i2)
        {
            // Reads the byte at (i1, i2) through the native get entry; both indices are uint.
            return Module1.galrinia_UByteDataArray2d_get(unmanaged(), i1, i2);
        }

        public virtual unsafe byte getSafe(uint i1, uint i2)
        {
            // Same indices, sent to the native getSafe entry; how it differs from get is decided
            // there.
            return Module1.galrinia_UByteDataArray2d_getSafe(unmanaged(), i1, i2);
        }

        public virtual unsafe void set(uint i1, uint i2, byte value)
        {
            // Writes value at (i1, i2).
            Module1.galrinia_UByteDataArray2d_set(unmanaged(), i1, i2, value);
        }

        public virtual unsafe void setSafe(uint i1, uint i2, byte value)
        {
            // Same arguments as set, sent to the native setSafe entry.
            Module1.galrinia_UByteDataArray2d_setSafe(unmanaged(), i1, i2, value);
        }

        public virtual unsafe void setAll(byte value)
        {
            // Fills with value in one native call rather than a set call per element.
            Module1.galrinia_UByteDataArray2d_setAll(unmanaged(), value);
        }

        public static unsafe UByteDataArray2d narrow(DataArray2d value)
        {
            // A null DataArray2d is sent as a null pointer.
            void* native = Module1.galrinia_UByteDataArray2d_narrow((value == null ? null : (void*)value.unmanaged()));
            // A null native result is returned as null, so the result must be checked before use.
            return native == null ? null : new UByteDataArray2d((NativeUByteDataArray2d*)native);
        }

        private unsafe void ReleaseUnmanaged()
        {
            // Deletes once and clears the pointer; a later call finds null and does nothing.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe UByteDataArray2d(NativeUByteDataArray2d* native)
        {
            // The pointer is kept both here and, cast to galrinia_cppUtil.AbstractDataArray*, in
            // base._unmanaged, so base-class members work on the same native array.
            _unmanaged = (NativeUByteDataArray2d*)native;
            base._unmanaged = (galrinia_cppUtil.AbstractDataArray*)native;
        }

        public UByteDataArray2d()
        {
        }
    }
}
