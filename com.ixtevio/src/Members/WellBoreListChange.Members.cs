// Operations of WellBoreListChange: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class WellBoreListChange
    {
        /// <summary>
        /// The property is read-only, and each get queries the native side again. It returns null
        /// or a new WellBore, never a cached wrapper.
        /// </summary>
        public virtual unsafe WellBore bore
        {
            get { void* native = Module1.galrinia_WellBoreListChange_get_bore(unmanaged());
            return native == null ? null : new WellBore((galrinia_WellBore*)native); }
        }

        /// <summary>
        /// The native object is deleted at most once, because _unmanaged is checked first and
        /// cleared after the delete.
        /// </summary>
        private unsafe void ReleaseUnmanaged()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// Keeps the given pointer as this wrapper's _unmanaged value.
        /// </summary>
        public unsafe WellBoreListChange(galrinia_WellBoreList.WellBoreListChange* native)
        {
            _unmanaged = (galrinia_WellBoreList.WellBoreListChange*)native;
        }

        public WellBoreListChange()
        {
        }
    }
}
