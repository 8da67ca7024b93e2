// Operations of PathData: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PathData
    {
        /// <summary>
        /// Each get wraps the native pointer in a new FloatQuantities, so two reads return distinct
        /// wrapper objects that refer to the same native data.
        /// </summary>
        public virtual unsafe FloatQuantities yoffset
        {
            get { void* native = Module1.galrinia_PathData_get_yoffset(unmanaged());
            return native == null ? null : new FloatQuantities((galrinia_FloatQuantities*)native); }
            set { Module1.galrinia_PathData_set_yoffset(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// The setter passes the wrapper's native pointer, or a null pointer for null; the same
        /// pattern holds for md and time.
        /// </summary>
        public virtual unsafe FloatQuantities tvd
        {
            get { void* native = Module1.galrinia_PathData_get_tvd(unmanaged());
            return native == null ? null : new FloatQuantities((galrinia_FloatQuantities*)native); }
            set { Module1.galrinia_PathData_set_tvd(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// A null native result gives null, so callers test md before reading it.
        /// </summary>
        public virtual unsafe FloatQuantities md
        {
            get { void* native = Module1.galrinia_PathData_get_md(unmanaged());
            return native == null ? null : new FloatQuantities((galrinia_FloatQuantities*)native); }
            set { Module1.galrinia_PathData_set_md(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// Like the other three, time is exchanged with native code on each access; nothing is
        /// cached in the wrapper.
        /// </summary>
        public virtual unsafe FloatQuantities time
        {
            get { void* native = Module1.galrinia_PathData_get_time(unmanaged());
            return native == null ? null : new FloatQuantities((galrinia_FloatQuantities*)native); }
            set { Module1.galrinia_PathData_set_time(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// Stores the pointer without copying it; the wrapper has no release method of its own
        /// among these members.
        /// </summary>
        public unsafe PathData(galrinia_WellBore.PathData* native)
        {
            _unmanaged = (galrinia_WellBore.PathData*)native;
        }

        public PathData()
        {
        }
    }
}
