// Operations of Statistic: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class Statistic
    {
        public virtual unsafe string name
        {
            // The string goes to and comes from Module1 as is, so how it is marshaled is set by
            // Module1's declaration, not here.
            get { return Module1.galrinia_Statistic_get_name(unmanaged()); }
            set { Module1.galrinia_Statistic_set_name(unmanaged(), value); }
        }

        public virtual unsafe float percentSampled
        {
            get { return Module1.galrinia_Statistic_get_percentSampled(unmanaged()); }
            set { Module1.galrinia_Statistic_set_percentSampled(unmanaged(), value); }
        }

        /// <summary>
        /// A null native date reads back as null, not as an empty Date; any other pointer gets a
        /// new Date wrapper on each read. Assigning null sends a null pointer.
        /// </summary>
        public virtual unsafe Date dateCalculated
        {
            get { void* native = Module1.galrinia_Statistic_get_dateCalculated(unmanaged());
            return native == null ? null : new Date((galrinia_Date*)native); }
            set { Module1.galrinia_Statistic_set_dateCalculated(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        /// <summary>
        /// The double[] is passed to and returned from Module1 directly; its length and how it
        /// crosses to native memory are settled by Module1's declaration.
        /// </summary>
        public virtual unsafe double[] values
        {
            get { return Module1.galrinia_Statistic_get_values(unmanaged()); }
            set { Module1.galrinia_Statistic_set_values(unmanaged(), value); }
        }

        /// <summary>
        /// Wraps an existing native Statistic by storing its pointer as given; this constructor
        /// allocates and checks nothing.
        /// </summary>
        public unsafe Statistic(galrinia_Statistic* native)
        {
            _unmanaged = (galrinia_Statistic*)native;
        }

        /// <summary>
        /// Sets no native pointer in this part of the class.
        /// </summary>
        public Statistic()
        {
        }
    }
}
