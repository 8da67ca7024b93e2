// Operations of KeyException: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class KeyException
    {
        /// <summary>
        /// Each get and set reaches the native exception object; no copy of the text is held in the
        /// wrapper.
        /// </summary>
        public virtual unsafe string reason
        {
            get { return Module1.galrinia_KeyException_get_reason(unmanaged()); }
            set { Module1.galrinia_KeyException_set_reason(unmanaged(), value); }
        }

        /// <summary>
        /// Like reason, reads and writes go straight to native code on every access.
        /// </summary>
        public virtual unsafe string dataKey
        {
            get { return Module1.galrinia_KeyException_get_dataKey(unmanaged()); }
            set { Module1.galrinia_KeyException_set_dataKey(unmanaged(), value); }
        }

        /// <summary>
        /// Deletes the native exception object and clears the field, so a repeated call skips the
        /// delete.
        /// </summary>
        private unsafe void hzc()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }
    }
}
