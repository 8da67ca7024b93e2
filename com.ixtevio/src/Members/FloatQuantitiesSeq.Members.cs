// Operations of FloatQuantitiesSeq: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class FloatQuantitiesSeq
    {
        public virtual unsafe FloatArrayArray values
        {
            // Every read asks the native side again for the values pointer.
            get { void* native = Module1.galrinia_FloatQuantitiesSeq_get_values(unmanaged());
            // A null pointer is returned as null. Otherwise a new FloatArrayArray wrapper is
            // created on each read, so two reads give different managed objects over the native
            // data.
            return native == null ? null : new FloatArrayArray((NativeFloatArrayArray*)native); }
            // Assigning null passes a null native pointer; any other value passes the pointer that
            // the FloatArrayArray wraps.
            set { Module1.galrinia_FloatQuantitiesSeq_set_values(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        private unsafe void Cleanup()
        {
            // Deletes the native sequence and clears the field, so a second call finds null and
            // does nothing.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// Adopts the given pointer as this wrapper's native sequence.
        /// </summary>
        public unsafe FloatQuantitiesSeq(galrinia_FloatQuantitiesSeq* native)
        {
            _unmanaged = (galrinia_FloatQuantitiesSeq*)native;
        }

        public FloatQuantitiesSeq()
        {
        }
    }
}
