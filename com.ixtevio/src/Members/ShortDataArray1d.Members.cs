// Operations of ShortDataArray1d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class ShortDataArray1d
    {
        public virtual unsafe short get(uint i1)
        {
            // Indices are uint, so negative positions cannot be expressed. get and getSafe send
            // the same index to separate native entry points.
            return Module1.galrinia_ShortDataArray1d_get(unmanaged(), i1);
        }

        public virtual unsafe short getSafe(uint i1)
        {
            return Module1.galrinia_ShortDataArray1d_getSafe(unmanaged(), i1);
        }

        public virtual unsafe void set(uint i1, short value)
        {
            // The value is written natively. set and setSafe differ only in which native entry
            // point they call.
            Module1.galrinia_ShortDataArray1d_set(unmanaged(), i1, value);
        }

        public virtual unsafe void setSafe(uint i1, short value)
        {
            Module1.galrinia_ShortDataArray1d_setSafe(unmanaged(), i1, value);
        }

        public virtual unsafe void setAll(short value)
        {
            // Every element receives the same value in one native call, rather than through a loop
            // here.
            Module1.galrinia_ShortDataArray1d_setAll(unmanaged(), value);
        }

        public static unsafe ShortDataArray1d narrow(DataArray1d value)
        {
            // Returns null when the native narrowing returns null. Otherwise the new wrapper's
            // constructor fills both pointer fields.
            void* native = Module1.galrinia_ShortDataArray1d_narrow((value == null ? null : (void*)value.unmanaged()));
            return native == null ? null : new ShortDataArray1d((NativeShortDataArray1d*)native);
        }

        private unsafe void ReleaseUnmanaged()
        {
            // Only this class's _unmanaged is tested, deleted and cleared, so a second call does
            // nothing. base._unmanaged is not touched here.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe ShortDataArray1d(NativeShortDataArray1d* native)
        {
            // This class's typed field and the base AbstractDataArray field point at one native
            // object, so typed accessors and base members act on the same array.
            _unmanaged = (NativeShortDataArray1d*)native;
            base._unmanaged = (galrinia_cppUtil.AbstractDataArray*)native;
        }

        public ShortDataArray1d()
        {
        }
    }
}
