// Operations of ShortDataArray3d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class ShortDataArray3d
    {
        public virtual unsafe short get(uint i1, uint i2, uint i3)
        {
            // The three uint indices go to native in the order written. For example, get(1, 2, 3)
            // sends i1 = 1, i2 = 2, i3 = 3.
            return Module1.galrinia_ShortDataArray3d_get(unmanaged(), i1, i2, i3);
        }

        public virtual unsafe short getSafe(uint i1, uint i2, uint i3)
        {
            return Module1.galrinia_ShortDataArray3d_getSafe(unmanaged(), i1, i2, i3);
        }

        public virtual unsafe void set(uint i1, uint i2, uint i3, short value)
        {
            // set and setSafe take identical arguments and differ only in which native function
            // receives them.
            Module1.galrinia_ShortDataArray3d_set(unmanaged(), i1, i2, i3, value);
        }

        public virtual unsafe void setSafe(uint i1, uint i2, uint i3, short value)
        {
            Module1.galrinia_ShortDataArray3d_setSafe(unmanaged(), i1, i2, i3, value);
        }

        public virtual unsafe void setAll(short value)
        {
            // Fills every element of all three dimensions with value in a single native call.
            Module1.galrinia_ShortDataArray3d_setAll(unmanaged(), value);
        }

        public static unsafe ShortDataArray3d narrow(DataArray3d value)
        {
            void* native = Module1.galrinia_ShortDataArray3d_narrow((value == null ? null : (void*)value.unmanaged()));
            // The native result is cast to UnmanagedShortDataArray3d, the pointer type this class
            // uses. A null result gives null instead of a wrapper.
            return native == null ? null : new ShortDataArray3d((UnmanagedShortDataArray3d*)native);
        }

        private unsafe void igz()
        {
            // Only the first call deletes, because the field is reset to null. Later calls find
            // null and return.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe ShortDataArray3d(UnmanagedShortDataArray3d* native)
        {
            // Both this class's field and the base AbstractDataArray field receive the same
            // pointer, so the typed and base views act on one native array.
            _unmanaged = (UnmanagedShortDataArray3d*)native;
            base._unmanaged = (galrinia_cppUtil.AbstractDataArray*)native;
        }

        public ShortDataArray3d()
        {
        }
    }
}
