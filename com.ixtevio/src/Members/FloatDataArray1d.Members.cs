// Operations of FloatDataArray1d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class FloatDataArray1d
    {
        public virtual unsafe float get(uint i1)
        {
            // get and getSafe take the same uint index, so a negative index cannot be passed, and
            // they differ only in which native function they call.
            return Module1.galrinia_FloatDataArray1d_get(unmanaged(), i1);
        }

        public virtual unsafe float getSafe(uint i1)
        {
            return Module1.galrinia_FloatDataArray1d_getSafe(unmanaged(), i1);
        }

        public virtual unsafe void set(uint i1, float value)
        {
            // set and setSafe differ only in the native function called; both pass the index and
            // value unchanged.
            Module1.galrinia_FloatDataArray1d_set(unmanaged(), i1, value);
        }

        public virtual unsafe void setSafe(uint i1, float value)
        {
            Module1.galrinia_FloatDataArray1d_setSafe(unmanaged(), i1, value);
        }

        public virtual unsafe void setAll(float value)
        {
            // One native call writes value to every element, instead of looping over set.
            Module1.galrinia_FloatDataArray1d_setAll(unmanaged(), value);
        }

        public static unsafe FloatDataArray1d narrow(DataArray1d value)
        {
            // Narrows a DataArray1d through native code; a null native result gives null instead
            // of a wrapper.
            void* native = Module1.galrinia_FloatDataArray1d_narrow((value == null ? null : (void*)value.unmanaged()));
            return native == null ? null : new FloatDataArray1d((NativeFloatDataArray1d*)native);
        }

        private unsafe void ReleaseUnmanaged()
        {
            // Deletes the native object and clears this class's field, so a repeated call skips
            // the delete.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe FloatDataArray1d(NativeFloatDataArray1d* native)
        {
            _unmanaged = (NativeFloatDataArray1d*)native;
            // The same pointer is also stored in the base class's field as
            // galrinia_cppUtil.AbstractDataArray*, so base-class members work on this native
            // object too.
            base._unmanaged = (galrinia_cppUtil.AbstractDataArray*)native;
        }

        /// <summary>
        /// Takes no native pointer; neither field is assigned here.
        /// </summary>
        public FloatDataArray1d()
        {
        }
    }
}
