// Operations of TimeVelocityPairs: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class TimeVelocityPairs
    {
        public virtual unsafe Velocities velocities
        {
            // The returned pointer is cast to galrinia_WellVelocity.Velocities* and wrapped in a
            // new Velocities on each read; a null pointer reads as null.
            get { void* native = Module1.galrinia_TimeVelocityPairs_get_velocities(unmanaged());
            return native == null ? null : new Velocities((galrinia_WellVelocity.Velocities*)native); }
            // Sends value's native pointer, or null when value is null.
            set { Module1.galrinia_TimeVelocityPairs_set_velocities(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        public unsafe TimeVelocityPairs(galrinia_WellVelocity.TimeVelocityPairs* native)
        {
            // Stores the pointer unchanged; nothing is allocated.
            _unmanaged = (galrinia_WellVelocity.TimeVelocityPairs*)native;
        }

        public TimeVelocityPairs()
        {
        }
    }
}
