// Operations of WellVelocityData: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class WellVelocityData
    {
        /// <summary>
        /// Each get wraps the native pointer in a new FloatQuantities, so two reads give two
        /// distinct wrapper objects. A null native pointer reads as null, and a null value is set
        /// as a null pointer. The other three properties follow the same rule.
        /// </summary>
        public virtual unsafe FloatQuantities md
        {
            get { void* native = Module1.galrinia_WellVelocityData_get_md(unmanaged());
            return native == null ? null : new FloatQuantities((galrinia_FloatQuantities*)native); }
            set { Module1.galrinia_WellVelocityData_set_md(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        public virtual unsafe FloatQuantities tvd
        {
            get { void* native = Module1.galrinia_WellVelocityData_get_tvd(unmanaged());
            return native == null ? null : new FloatQuantities((galrinia_FloatQuantities*)native); }
            set { Module1.galrinia_WellVelocityData_set_tvd(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        public virtual unsafe FloatQuantities Vi
        {
            get { void* native = Module1.galrinia_WellVelocityData_get_Vi(unmanaged());
            return native == null ? null : new FloatQuantities((galrinia_FloatQuantities*)native); }
            set { Module1.galrinia_WellVelocityData_set_Vi(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        public virtual unsafe FloatQuantities Ve
        {
            get { void* native = Module1.galrinia_WellVelocityData_get_Ve(unmanaged());
            return native == null ? null : new FloatQuantities((galrinia_FloatQuantities*)native); }
            set { Module1.galrinia_WellVelocityData_set_Ve(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// Wraps an existing native object and allocates nothing.
        /// </summary>
        public unsafe WellVelocityData(galrinia_WellVelocity.WellVelocityData* native)
        {
            _unmanaged = (galrinia_WellVelocity.WellVelocityData*)native;
        }

        /// <summary>
        /// Allocates no native object, unlike the point wrappers' default constructors.
        /// </summary>
        public WellVelocityData()
        {
        }
    }
}
