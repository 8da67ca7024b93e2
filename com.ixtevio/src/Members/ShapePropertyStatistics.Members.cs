// Operations of ShapePropertyStatistics: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class ShapePropertyStatistics
    {
        public virtual unsafe string propertyName
        {
            get { return Module1.galrinia_ShapePropertyStatistics_get_propertyName(unmanaged()); }
            set { Module1.galrinia_ShapePropertyStatistics_set_propertyName(unmanaged(), value); }
        }

        public virtual unsafe Statistic[] statistics
        {
            // A read wraps each returned pointer in a new Statistic. A write requires every
            // element to be non-null, because the selector calls e.unmanaged() directly.
            get { return NativeArray.Wrappers(Module1.galrinia_ShapePropertyStatistics_get_statistics(unmanaged()), p => new Statistic((galrinia_Statistic*)(void*)p)); }
            set { Module1.galrinia_ShapePropertyStatistics_set_statistics(unmanaged(), NativeArray.Pointers(value, e => (IntPtr)e.unmanaged())); }
        }

        public virtual unsafe float percentageNull
        {
            get { return Module1.galrinia_ShapePropertyStatistics_get_percentageNull(unmanaged()); }
            // The float is passed through unchanged, and no range check, such as 0 to 100, is
            // applied here.
            set { Module1.galrinia_ShapePropertyStatistics_set_percentageNull(unmanaged(), value); }
        }

        private unsafe void C_delete()
        {
            // The null check and reset mean only the first call deletes the native object. Later
            // calls find null and return.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }
    }
}
