// Operations of ByteDataArray2d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class ByteDataArray2d
    {
        /// <summary>
        /// i1 and i2 are passed on unchanged; any checking of them is left to the native call, here
        /// and in getSafe, set and setSafe.
        /// </summary>
        public virtual unsafe sbyte get(uint i1, uint i2)
        {
            return Module1.galrinia_ByteDataArray2d_get(unmanaged(), i1, i2);
        }

        public virtual unsafe sbyte getSafe(uint i1, uint i2)
        {
            return Module1.galrinia_ByteDataArray2d_getSafe(unmanaged(), i1, i2);
        }

        public virtual unsafe void set(uint i1, uint i2, sbyte value)
        {
            Module1.galrinia_ByteDataArray2d_set(unmanaged(), i1, i2, value);
        }

        public virtual unsafe void setSafe(uint i1, uint i2, sbyte value)
        {
            Module1.galrinia_ByteDataArray2d_setSafe(unmanaged(), i1, i2, value);
        }

        public virtual unsafe void setAll(sbyte value)
        {
            Module1.galrinia_ByteDataArray2d_setAll(unmanaged(), value);
        }

        public static unsafe ByteDataArray2d narrow(DataArray2d value)
        {
            // A null argument is sent as a null pointer. A null native result comes back as null;
            // any other pointer gets a new ByteDataArray2d wrapper.
            void* native = Module1.galrinia_ByteDataArray2d_narrow((value == null ? null : (void*)value.unmanaged()));
            return native == null ? null : new ByteDataArray2d((NativeByteDataArray2d*)native);
        }

        private unsafe void ReleaseUnmanaged()
        {
            // Deletes through this class's typed field and clears it; the null check makes repeat
            // calls do nothing.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe ByteDataArray2d(NativeByteDataArray2d* native)
        {
            _unmanaged = (NativeByteDataArray2d*)native;
            // The base field gets the same pointer, so base-class paths such as C_delete and
            // op_Implicit reach this same native object.
            base._unmanaged = (galrinia_cppUtil.AbstractDataArray*)native;
        }

        public ByteDataArray2d()
        {
        }
    }
}
