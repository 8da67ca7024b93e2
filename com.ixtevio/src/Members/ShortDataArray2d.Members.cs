// Operations of ShortDataArray2d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class ShortDataArray2d
    {
        public virtual unsafe short get(uint i1, uint i2)
        {
            // Both indices are uint and are passed in the order written. For example, get(2, 5)
            // sends i1 = 2 and i2 = 5.
            return Module1.galrinia_ShortDataArray2d_get(unmanaged(), i1, i2);
        }

        public virtual unsafe short getSafe(uint i1, uint i2)
        {
            return Module1.galrinia_ShortDataArray2d_getSafe(unmanaged(), i1, i2);
        }

        public virtual unsafe void set(uint i1, uint i2, short value)
        {
            // set and setSafe take the same arguments in the same order and differ only in the
            // native entry point called.
            Module1.galrinia_ShortDataArray2d_set(unmanaged(), i1, i2, value);
        }

        public virtual unsafe void setSafe(uint i1, uint i2, short value)
        {
            Module1.galrinia_ShortDataArray2d_setSafe(unmanaged(), i1, i2, value);
        }

        public virtual unsafe void setAll(short value)
        {
            // One native call assigns value to every element of both dimensions.
            Module1.galrinia_ShortDataArray2d_setAll(unmanaged(), value);
        }

        public static unsafe ShortDataArray2d narrow(DataArray2d value)
        {
            void* native = Module1.galrinia_ShortDataArray2d_narrow((value == null ? null : (void*)value.unmanaged()));
            // A null native result yields null. Otherwise the constructor below sets both pointer
            // fields to the returned object.
            return native == null ? null : new ShortDataArray2d((NativeShortDataArray2d*)native);
        }

        private unsafe void ReleaseUnmanaged()
        {
            // The guard and reset make repeated calls do nothing after the first. Only this
            // class's field is cleared.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe ShortDataArray2d(NativeShortDataArray2d* native)
        {
            // Both the typed field and the base AbstractDataArray field hold the same native
            // pointer, so base members and these accessors share one array.
            _unmanaged = (NativeShortDataArray2d*)native;
            base._unmanaged = (galrinia_cppUtil.AbstractDataArray*)native;
        }

        public ShortDataArray2d()
        {
        }
    }
}
