// Operations of FloatDataArray3d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class FloatDataArray3d
    {
        /// <summary>
        /// Reads the element at (i1, i2, i3). The three indices are passed unchanged in that order,
        /// and the managed side does no range check.
        /// </summary>
        public virtual unsafe float get(uint i1, uint i2, uint i3)
        {
            return Module1.galrinia_FloatDataArray3d_get(unmanaged(), i1, i2, i3);
        }

        /// <summary>
        /// Same arguments as get but a separate native entry point, so any bounds handling that
        /// sets the two apart lives in the native code.
        /// </summary>
        public virtual unsafe float getSafe(uint i1, uint i2, uint i3)
        {
            return Module1.galrinia_FloatDataArray3d_getSafe(unmanaged(), i1, i2, i3);
        }

        public virtual unsafe void set(uint i1, uint i2, uint i3, float value)
        {
            Module1.galrinia_FloatDataArray3d_set(unmanaged(), i1, i2, i3, value);
        }

        /// <summary>
        /// Pairs with getSafe the way set pairs with get. The value comes after the three indices.
        /// </summary>
        public virtual unsafe void setSafe(uint i1, uint i2, uint i3, float value)
        {
            Module1.galrinia_FloatDataArray3d_setSafe(unmanaged(), i1, i2, i3, value);
        }

        /// <summary>
        /// Sets every element of the 3D array to one value in a single native call instead of a
        /// triple managed loop.
        /// </summary>
        public virtual unsafe void setAll(float value)
        {
            Module1.galrinia_FloatDataArray3d_setAll(unmanaged(), value);
        }

        public static unsafe FloatDataArray3d narrow(DataArray3d value)
        {
            // A null DataArray3d maps to a null native pointer, so the native narrow decides the
            // result without a managed exception.
            void* native = Module1.galrinia_FloatDataArray3d_narrow((value == null ? null : (void*)value.unmanaged()));
            // A null from the native narrow is returned as null. Any other result gets a fresh
            // wrapper, so two narrows of the same array yield distinct managed objects.
            return native == null ? null : new FloatDataArray3d((UnmanagedFloatDataArray3d*)native);
        }

        private unsafe void ihb()
        {
            // Checking for null and clearing the field afterwards make repeated calls harmless, so
            // the native object is deleted at most once through this field.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe FloatDataArray3d(UnmanagedFloatDataArray3d* native)
        {
            _unmanaged = (UnmanagedFloatDataArray3d*)native;
            // The base field receives the same pointer cast to AbstractDataArray, so inherited
            // members and this class operate on one native object.
            base._unmanaged = (galrinia_cppUtil.AbstractDataArray*)native;
        }

        public FloatDataArray3d()
        {
        }
    }
}
