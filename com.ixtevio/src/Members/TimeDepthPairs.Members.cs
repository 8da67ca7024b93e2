// Operations of TimeDepthPairs: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class TimeDepthPairs
    {
        public virtual unsafe WellTypes.Depths depths
        {
            // The native pointer is cast to galrinia_WellTypes.Depths* and wrapped in a new
            // WellTypes.Depths on each read; null stays null.
            get { void* native = Module1.galrinia_TimeDepthPairs_get_depths(unmanaged());
            return native == null ? null : new WellTypes.Depths((galrinia_WellTypes.Depths*)native); }
            // Sends value's pointer, or a null pointer when value is null.
            set { Module1.galrinia_TimeDepthPairs_set_depths(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// Takes a pointer typed under galrinia_WellVelocity and stores it unchanged.
        /// </summary>
        public unsafe TimeDepthPairs(galrinia_WellVelocity.TimeDepthPairs* native)
        {
            _unmanaged = (galrinia_WellVelocity.TimeDepthPairs*)native;
        }

        public TimeDepthPairs()
        {
        }
    }
}
