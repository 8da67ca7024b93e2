// Operations of DoubleQuantities: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class DoubleQuantities
    {
        /// <summary>
        /// Each get fetches the whole double array from the native object in one call, and each set
        /// hands over a whole array; there is no per-element access here.
        /// </summary>
        public virtual unsafe double[] values
        {
            get { return Module1.galrinia_DoubleQuantities_get_values(unmanaged()); }
            set { Module1.galrinia_DoubleQuantities_set_values(unmanaged(), value); }
        }

        /// <summary>
        /// The getter wraps a non-null native pointer in a new Unit, so every read builds a fresh
        /// wrapper, and a null pointer comes back as null. The setter turns a null Unit into a null
        /// pointer.
        /// </summary>
        public virtual unsafe Unit unit
        {
            get { void* native = Module1.galrinia_DoubleQuantities_get_unit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native); }
            set { Module1.galrinia_DoubleQuantities_set_unit(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// Frees the native object and clears the field, so a second call finds null and does
        /// nothing.
        /// </summary>
        private unsafe void doubleQuantitiesDelete()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// Keeps the given native pointer as is; nothing is copied or allocated.
        /// </summary>
        public unsafe DoubleQuantities(galrinia_DoubleQuantities* native)
        {
            _unmanaged = (galrinia_DoubleQuantities*)native;
        }

        public DoubleQuantities()
        {
        }
    }
}
