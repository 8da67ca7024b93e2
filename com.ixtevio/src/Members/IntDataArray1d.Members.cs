// Operations of IntDataArray1d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class IntDataArray1d
    {
        /// <summary>
        /// Reads element i1 by passing the native array pointer from unmanaged() to the native
        /// getter; this wrapper does no index check of its own.
        /// </summary>
        public virtual unsafe int get(uint i1)
        {
            return Module1.galrinia_IntDataArray1d_get(unmanaged(), i1);
        }

        /// <summary>
        /// Reads the same element as get but through a separate native entry point; the wrapper
        /// adds no index handling.
        /// </summary>
        public virtual unsafe int getSafe(uint i1)
        {
            return Module1.galrinia_IntDataArray1d_getSafe(unmanaged(), i1);
        }

        public virtual unsafe void set(uint i1, int value)
        {
            Module1.galrinia_IntDataArray1d_set(unmanaged(), i1, value);
        }

        public virtual unsafe void setSafe(uint i1, int value)
        {
            Module1.galrinia_IntDataArray1d_setSafe(unmanaged(), i1, value);
        }

        /// <summary>
        /// Writes one value to every element in a single native call instead of calling set once
        /// per index.
        /// </summary>
        public virtual unsafe void setAll(int value)
        {
            Module1.galrinia_IntDataArray1d_setAll(unmanaged(), value);
        }

        /// <summary>
        /// A null argument becomes a null pointer, and a null native result becomes null, so a
        /// failed narrowing reaches the caller as null rather than as an exception from this code.
        /// </summary>
        public static unsafe IntDataArray1d narrow(DataArray1d value)
        {
            void* native = Module1.galrinia_IntDataArray1d_narrow((value == null ? null : (void*)value.unmanaged()));
            return native == null ? null : new IntDataArray1d((NativeIntDataArray1d*)native);
        }

        /// <summary>
        /// Deletes the native object, then clears the field so that a second call skips the delete.
        /// </summary>
        private unsafe void ReleaseUnmanaged()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// Stores the pointer in this class's field and, cast to AbstractDataArray, in the base
        /// field, so base-class members work on the same native array.
        /// </summary>
        public unsafe IntDataArray1d(NativeIntDataArray1d* native)
        {
            _unmanaged = (NativeIntDataArray1d*)native;
            base._unmanaged = (galrinia_cppUtil.AbstractDataArray*)native;
        }

        public IntDataArray1d()
        {
        }
    }
}
