// Operations of ByteDataArray3d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class ByteDataArray3d
    {
        /// <summary>
        /// The three indices go to the native get unchanged; as in the 2d class, the wrapper adds
        /// no check before get, getSafe, set or setSafe.
        /// </summary>
        public virtual unsafe sbyte get(uint i1, uint i2, uint i3)
        {
            return Module1.galrinia_ByteDataArray3d_get(unmanaged(), i1, i2, i3);
        }

        public virtual unsafe sbyte getSafe(uint i1, uint i2, uint i3)
        {
            return Module1.galrinia_ByteDataArray3d_getSafe(unmanaged(), i1, i2, i3);
        }

        public virtual unsafe void set(uint i1, uint i2, uint i3, sbyte value)
        {
            Module1.galrinia_ByteDataArray3d_set(unmanaged(), i1, i2, i3, value);
        }

        public virtual unsafe void setSafe(uint i1, uint i2, uint i3, sbyte value)
        {
            Module1.galrinia_ByteDataArray3d_setSafe(unmanaged(), i1, i2, i3, value);
        }

        public virtual unsafe void setAll(sbyte value)
        {
            Module1.galrinia_ByteDataArray3d_setAll(unmanaged(), value);
        }

        public static unsafe ByteDataArray3d narrow(DataArray3d value)
        {
            // Handles null the same way as the 2d narrow: null in becomes a null pointer and null
            // out becomes null. Any other result is wrapped through the UnmanagedByteDataArray3d
            // constructor.
            void* native = Module1.galrinia_ByteDataArray3d_narrow((value == null ? null : (void*)value.unmanaged()));
            return native == null ? null : new ByteDataArray3d((UnmanagedByteDataArray3d*)native);
        }

        private unsafe void igx()
        {
            // Clears only the typed field after deleting; a second call finds null and does
            // nothing.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe ByteDataArray3d(UnmanagedByteDataArray3d* native)
        {
            _unmanaged = (UnmanagedByteDataArray3d*)native;
            // Mirrors the pointer into the base field so the inherited cleanup and pointer
            // accessors act on this native array.
            base._unmanaged = (galrinia_cppUtil.AbstractDataArray*)native;
        }

        public ByteDataArray3d()
        {
        }
    }
}
