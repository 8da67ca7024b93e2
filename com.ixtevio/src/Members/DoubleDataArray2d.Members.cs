// Operations of DoubleDataArray2d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class DoubleDataArray2d
    {
        public virtual unsafe double get(uint i1, uint i2)
        {
            // The indices are forwarded as is.
            return Module1.galrinia_DoubleDataArray2d_get(unmanaged(), i1, i2);
        }

        public virtual unsafe double getSafe(uint i1, uint i2)
        {
            // Takes the same arguments as get through a separate native entry point.
            return Module1.galrinia_DoubleDataArray2d_getSafe(unmanaged(), i1, i2);
        }

        public virtual unsafe void set(uint i1, uint i2, double value)
        {
            // The indices and value are forwarded unchanged.
            Module1.galrinia_DoubleDataArray2d_set(unmanaged(), i1, i2, value);
        }

        public virtual unsafe void setSafe(uint i1, uint i2, double value)
        {
            // Uses a separate native entry point from set.
            Module1.galrinia_DoubleDataArray2d_setSafe(unmanaged(), i1, i2, value);
        }

        public virtual unsafe void setAll(double value)
        {
            // The value is sent in one native call.
            Module1.galrinia_DoubleDataArray2d_setAll(unmanaged(), value);
        }

        public static unsafe DoubleDataArray2d narrow(DataArray2d value)
        {
            // A null value becomes a null pointer and a null result becomes null. Otherwise a new
            // DoubleDataArray2d is built, distinct from value.
            void* native = Module1.galrinia_DoubleDataArray2d_narrow((value == null ? null : (void*)value.unmanaged()));
            return native == null ? null : new DoubleDataArray2d((UnmanagedDoubleDataArray2d*)native);
        }

        /// <summary>
        /// Deletes once and clears only this class's _unmanaged. base._unmanaged keeps the pointer
        /// the constructor gave it.
        /// </summary>
        private unsafe void igv()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// The same pointer goes into this class's typed field and into the base field typed
        /// AbstractDataArray, so both layers act on one native object.
        /// </summary>
        public unsafe DoubleDataArray2d(UnmanagedDoubleDataArray2d* native)
        {
            _unmanaged = (UnmanagedDoubleDataArray2d*)native;
            base._unmanaged = (galrinia_cppUtil.AbstractDataArray*)native;
        }

        /// <summary>
        /// Sets neither field.
        /// </summary>
        public DoubleDataArray2d()
        {
        }
    }
}
