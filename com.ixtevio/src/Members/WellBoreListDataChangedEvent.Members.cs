// Operations of WellBoreListDataChangedEvent: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class WellBoreListDataChangedEvent
    {
        /// <summary>
        /// Returns the raw integer code from the native side; this member makes no enum cast or
        /// range check.
        /// </summary>
        public virtual unsafe int getChangeType()
        {
            return Module1.galrinia_WellBoreListDataChangedEvent_getChangeType(unmanaged());
        }

        /// <summary>
        /// Wraps a non-null native pointer in a new WellBore; a null pointer gives a null result.
        /// </summary>
        public virtual unsafe WellBore getBore()
        {
            void* native = Module1.galrinia_WellBoreListDataChangedEvent_getBore(unmanaged());
            return native == null ? null : new WellBore((galrinia_WellBore*)native);
        }

        /// <summary>
        /// Each call builds a new WellBoreListChange around the native pointer, or returns null for
        /// a null pointer.
        /// </summary>
        public virtual unsafe WellBoreListChange getWellBoreListChange()
        {
            void* native = Module1.galrinia_WellBoreListDataChangedEvent_getWellBoreListChange(unmanaged());
            return native == null ? null : new WellBoreListChange((galrinia_WellBoreList.WellBoreListChange*)native);
        }

        /// <summary>
        /// Deletes the native event once and clears the field, so repeated calls do nothing.
        /// </summary>
        private unsafe void destroy()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }
    }
}
