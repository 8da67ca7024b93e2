// Operations of FloatDataArray2d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class FloatDataArray2d
    {
        /// <summary>
        /// Reads the element at (i1, i2). This wrapper's native pointer and both indices go
        /// straight to the native accessor, and the managed side does no index check.
        /// </summary>
        public virtual unsafe float get(uint i1, uint i2)
        {
            return Module1.galrinia_FloatDataArray2d_get(unmanaged(), i1, i2);
        }

        /// <summary>
        /// The call has the same shape as get but uses a separate native entry point, so any
        /// difference in how out-of-range indices are handled lies entirely in that native call.
        /// </summary>
        public virtual unsafe float getSafe(uint i1, uint i2)
        {
            return Module1.galrinia_FloatDataArray2d_getSafe(unmanaged(), i1, i2);
        }

        public virtual unsafe void set(uint i1, uint i2, float value)
        {
            Module1.galrinia_FloatDataArray2d_set(unmanaged(), i1, i2, value);
        }

        /// <summary>
        /// Writes through the separate native setter that pairs with getSafe, with the same
        /// argument order as set: indices first, then the value.
        /// </summary>
        public virtual unsafe void setSafe(uint i1, uint i2, float value)
        {
            Module1.galrinia_FloatDataArray2d_setSafe(unmanaged(), i1, i2, value);
        }

        /// <summary>
        /// Fills the whole array with one value in a single native call, rather than looping over
        /// both indices on the managed side.
        /// </summary>
        public virtual unsafe void setAll(float value)
        {
            Module1.galrinia_FloatDataArray2d_setAll(unmanaged(), value);
        }

        public static unsafe FloatDataArray2d narrow(DataArray2d value)
        {
            // A null DataArray2d becomes a null native pointer, so narrowing null passes null to
            // the native side instead of throwing here.
            void* native = Module1.galrinia_FloatDataArray2d_narrow((value == null ? null : (void*)value.unmanaged()));
            // A null native result comes back as null rather than as a wrapper around a null
            // pointer. Otherwise each call builds a new wrapper around the returned pointer.
            return native == null ? null : new FloatDataArray2d((UnmanagedFloatDataArray2d*)native);
        }

        private unsafe void igu()
        {
            // The null check and the reset below turn a second call into a no-op, so the native
            // object is deleted at most once through this field.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// Wraps an existing native array by storing its pointer, without allocating anything on
        /// the managed side.
        /// </summary>
        public unsafe FloatDataArray2d(UnmanagedFloatDataArray2d* native)
        {
            _unmanaged = (UnmanagedFloatDataArray2d*)native;
            // The same pointer is also stored in the base field as an AbstractDataArray pointer,
            // so members inherited from the base class act on this same native object.
            base._unmanaged = (galrinia_cppUtil.AbstractDataArray*)native;
        }

        public FloatDataArray2d()
        {
        }
    }
}
