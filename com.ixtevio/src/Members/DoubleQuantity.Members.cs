// Operations of DoubleQuantity: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class DoubleQuantity
    {
        /// <summary>
        /// Each get and set is one native call on the object returned by unmanaged(); no value is
        /// held on the managed side.
        /// </summary>
        public virtual unsafe double value
        {
            get { return Module1.galrinia_DoubleQuantity_get_value(unmanaged()); }
            set { Module1.galrinia_DoubleQuantity_set_value(unmanaged(), value); }
        }

        /// <summary>
        /// The getter returns null for a null native pointer and otherwise wraps it in a new Unit
        /// on every read. The setter passes a null Unit as a null pointer.
        /// </summary>
        public virtual unsafe Unit unit
        {
            get { void* native = Module1.galrinia_DoubleQuantity_get_unit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native); }
            set { Module1.galrinia_DoubleQuantity_set_unit(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// Frees the native object, then clears the field so a repeated call sees null and skips
        /// the delete.
        /// </summary>
        private unsafe void doubleQuantityDelete()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// Stores the given pointer directly; the wrapper then works on that native object.
        /// </summary>
        public unsafe DoubleQuantity(galrinia_DoubleQuantity* native)
        {
            _unmanaged = (galrinia_DoubleQuantity*)native;
        }

        public DoubleQuantity()
        {
        }
    }
}
