// Operations of DoubleDataArray3d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class DoubleDataArray3d
    {
        public virtual unsafe double get(uint i1, uint i2, uint i3)
        {
            // The three indices are forwarded as is.
            return Module1.galrinia_DoubleDataArray3d_get(unmanaged(), i1, i2, i3);
        }

        public virtual unsafe double getSafe(uint i1, uint i2, uint i3)
        {
            // Takes the same arguments as get through a separate native entry point.
            return Module1.galrinia_DoubleDataArray3d_getSafe(unmanaged(), i1, i2, i3);
        }

        public virtual unsafe void set(uint i1, uint i2, uint i3, double value)
        {
            // The indices and value are forwarded unchanged.
            Module1.galrinia_DoubleDataArray3d_set(unmanaged(), i1, i2, i3, value);
        }

        public virtual unsafe void setSafe(uint i1, uint i2, uint i3, double value)
        {
            // Uses a separate native entry point from set.
            Module1.galrinia_DoubleDataArray3d_setSafe(unmanaged(), i1, i2, i3, value);
        }

        public virtual unsafe void setAll(double value)
        {
            // The value is sent in one native call.
            Module1.galrinia_DoubleDataArray3d_setAll(unmanaged(), value);
        }

        public static unsafe DoubleDataArray3d narrow(DataArray3d value)
        {
            // A null value is sent as a null pointer. A null result gives null, and any other
            // result gives a new wrapper rather than value.
            void* native = Module1.galrinia_DoubleDataArray3d_narrow((value == null ? null : (void*)value.unmanaged()));
            return native == null ? null : new DoubleDataArray3d((UnmanagedDoubleDataArray3d*)native);
        }

        /// <summary>
        /// Deletes once and clears only this class's _unmanaged. base._unmanaged is not touched
        /// here.
        /// </summary>
        private unsafe void ihc()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// One pointer is stored twice: in this class's typed field and in the base field typed
        /// AbstractDataArray, so both layers see the same native object.
        /// </summary>
        public unsafe DoubleDataArray3d(UnmanagedDoubleDataArray3d* native)
        {
            _unmanaged = (UnmanagedDoubleDataArray3d*)native;
            base._unmanaged = (galrinia_cppUtil.AbstractDataArray*)native;
        }

        /// <summary>
        /// Sets neither field.
        /// </summary>
        public DoubleDataArray3d()
        {
        }
    }
}
