// Operations of PropertyEvent: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PropertyEvent
    {
        public virtual unsafe string[] getPropertyNames()
        {
            // The native call returns the names as a managed array, with no wrapping step.
            return Module1.galrinia_PropertyEvent_getPropertyNames(unmanaged());
        }

        public virtual unsafe Entity getSender()
        {
            // A null sender returns null. Otherwise the pointer is wrapped as a base Entity, not
            // as any more specific type.
            void* native = Module1.galrinia_PropertyEvent_getSender(unmanaged());
            return native == null ? null : new Entity((galrinia_Entity*)native);
        }

        /// <summary>
        /// This deletes the native event and clears the pointer. The null check and reset make a
        /// repeat call do nothing.
        /// </summary>
        private unsafe void finalize()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }
    }
}
