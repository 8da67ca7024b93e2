// Operations of DoubleDataArray1d: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class DoubleDataArray1d
    {
        public virtual unsafe double get(uint i1)
        {
            // The index is forwarded as is.
            return Module1.galrinia_DoubleDataArray1d_get(unmanaged(), i1);
        }

        public virtual unsafe double getSafe(uint i1)
        {
            // Takes the same arguments as get but goes through a separate native entry point.
            return Module1.galrinia_DoubleDataArray1d_getSafe(unmanaged(), i1);
        }

        public virtual unsafe void set(uint i1, double value)
        {
            // The index and value are forwarded unchanged.
            Module1.galrinia_DoubleDataArray1d_set(unmanaged(), i1, value);
        }

        public virtual unsafe void setSafe(uint i1, double value)
        {
            // Uses a separate native entry point from set, with the same arguments.
            Module1.galrinia_DoubleDataArray1d_setSafe(unmanaged(), i1, value);
        }

        public virtual unsafe void setAll(double value)
        {
            // Sends the one value in a single native call, rather than looping over indices here.
            Module1.galrinia_DoubleDataArray1d_setAll(unmanaged(), value);
        }

        /// <summary>
        /// Passes value's handle, or a null pointer for a null value. A null result becomes null.
        /// Otherwise the result is a new wrapper, not value itself.
        /// </summary>
        public static unsafe DoubleDataArray1d narrow(DataArray1d value)
        {
            void* native = Module1.galrinia_DoubleDataArray1d_narrow((value == null ? null : (void*)value.unmanaged()));
            return native == null ? null : new DoubleDataArray1d((NativeDoubleDataArray1d*)native);
        }

        /// <summary>
        /// Deletes once and clears this class's _unmanaged. base._unmanaged is left as the
        /// constructor set it.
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
        /// Both fields get the same pointer. This class's typed field serves its own calls, while
        /// the base field, typed AbstractDataArray, serves base-class code.
        /// </summary>
        public unsafe DoubleDataArray1d(NativeDoubleDataArray1d* native)
        {
            _unmanaged = (NativeDoubleDataArray1d*)native;
            base._unmanaged = (galrinia_cppUtil.AbstractDataArray*)native;
        }

        /// <summary>
        /// Sets neither field.
        /// </summary>
        public DoubleDataArray1d()
        {
        }
    }
}
