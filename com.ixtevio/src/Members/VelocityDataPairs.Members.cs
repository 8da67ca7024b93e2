// Operations of VelocityDataPairs: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class VelocityDataPairs
    {
        public virtual unsafe FloatQuantities others
        {
            // A null native pointer gives null, not a wrapper around null. A non-null pointer gets
            // a new FloatQuantities on every get.
            get { void* native = Module1.galrinia_VelocityDataPairs_get_others(unmanaged());
            return native == null ? null : new FloatQuantities((galrinia_FloatQuantities*)native); }
            // Assigning null sends a null pointer instead of calling unmanaged() on a null
            // reference.
            set { Module1.galrinia_VelocityDataPairs_set_others(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        public virtual unsafe WellTypes.TimeType timeType
        {
            // TimeType and VelocityOtherType travel as ints. Casting an int to an enum never
            // throws, so a native value with no matching member still comes back.
            get { return (WellTypes.TimeType)Module1.galrinia_VelocityDataPairs_get_timeType(unmanaged()); }
            set { Module1.galrinia_VelocityDataPairs_set_timeType(unmanaged(), (int)value); }
        }

        public virtual unsafe VelocityOtherType otherType
        {
            get { return (VelocityOtherType)Module1.galrinia_VelocityDataPairs_get_otherType(unmanaged()); }
            set { Module1.galrinia_VelocityDataPairs_set_otherType(unmanaged(), (int)value); }
        }
    }
}
