// Operations of FloatQuantity: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class FloatQuantity
    {
        public virtual unsafe float value
        {
            // The value is read from and written to the native quantity on each access; no copy is
            // cached in the wrapper.
            get { return Module1.galrinia_FloatQuantity_get_value(unmanaged()); }
            set { Module1.galrinia_FloatQuantity_set_value(unmanaged(), value); }
        }

        public virtual unsafe Unit unit
        {
            // The unit is fetched from the native quantity on every read.
            get { void* native = Module1.galrinia_FloatQuantity_get_unit(unmanaged());
            // A null unit pointer becomes a null Unit. Otherwise every read builds a new Unit
            // wrapper around the returned pointer.
            return native == null ? null : new Unit((galrinia_Unit*)native); }
            // A null Unit is passed as a null native pointer, so clearing the unit goes through
            // the same native setter.
            set { Module1.galrinia_FloatQuantity_set_unit(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        private unsafe void Cleanup()
        {
            // Clearing the field after delete makes a second call a no-op, so the native quantity
            // is deleted at most once through this field.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe FloatQuantity(galrinia_FloatQuantity* native)
        {
            _unmanaged = (galrinia_FloatQuantity*)native;
        }

        public FloatQuantity()
        {
        }
    }
}
