// Operations of UByteDataArray1d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class UByteDataArray1d
    {
        public virtual unsafe byte get(uint i1)
        {
            // Reads the byte at i1 through the native get entry. The index is uint, so a negative
            // int cannot reach it without an explicit cast.
            return Module1.galrinia_UByteDataArray1d_get(unmanaged(), i1);
        }

        public virtual unsafe byte getSafe(uint i1)
        {
            // Uses a separate native getSafe entry with the same index; any difference from get is
            // inside that native entry.
            return Module1.galrinia_UByteDataArray1d_getSafe(unmanaged(), i1);
        }

        public virtual unsafe void set(uint i1, byte value)
        {
            // Writes value at i1 through the native set entry.
            Module1.galrinia_UByteDataArray1d_set(unmanaged(), i1, value);
        }

        public virtual unsafe void setSafe(uint i1, byte value)
        {
            // Same arguments as set, sent to the native setSafe entry instead.
            Module1.galrinia_UByteDataArray1d_setSafe(unmanaged(), i1, value);
        }

        public virtual unsafe void setAll(byte value)
        {
            // Fills with value through one native call rather than index-by-index set calls.
            Module1.galrinia_UByteDataArray1d_setAll(unmanaged(), value);
        }

        public static unsafe UByteDataArray1d narrow(DataArray1d value)
        {
            // A null DataArray1d is sent as a null pointer.
            void* native = Module1.galrinia_UByteDataArray1d_narrow((value == null ? null : (void*)value.unmanaged()));
            // A null native result is returned as null, so callers must check the result before
            // using it as a UByteDataArray1d.
            return native == null ? null : new UByteDataArray1d((NativeUByteDataArray1d*)native);
        }

        private unsafe void ReleaseUnmanaged()
        {
            // Deletes only while a pointer is held and then clears it, so a repeated call deletes
            // nothing.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe UByteDataArray1d(NativeUByteDataArray1d* native)
        {
            // The same pointer is stored twice: here, and in base._unmanaged cast to
            // galrinia_cppUtil.AbstractDataArray*, so members declared on the base reach the same
            // native array.
            _unmanaged = (NativeUByteDataArray1d*)native;
            // Without this line this constructor would leave the base class's pointer unset.
            base._unmanaged = (galrinia_cppUtil.AbstractDataArray*)native;
        }

        public UByteDataArray1d()
        {
        }
    }
}
