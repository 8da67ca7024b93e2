// Operations of StringPair: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class StringPair
    {
        public virtual unsafe string key
        {
            get { return Module1.galrinia_StringPair_get_key(unmanaged()); }
            set { Module1.galrinia_StringPair_set_key(unmanaged(), value); }
        }

        /// <summary>
        /// Inside this setter, value is the implicit setter parameter and takes precedence over the
        /// property name, so the incoming string is what goes to Module1.
        /// </summary>
        public virtual unsafe string value
        {
            get { return Module1.galrinia_StringPair_get_value(unmanaged()); }
            set { Module1.galrinia_StringPair_set_value(unmanaged(), value); }
        }

        /// <summary>
        /// Deletes the native StringPair only while a pointer is held, then clears the field, so a
        /// second call finds null and deletes nothing.
        /// </summary>
        private unsafe void hyz()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// Stores the given pointer unchanged; nothing is allocated here.
        /// </summary>
        public unsafe StringPair(galrinia_StringPair* native)
        {
            _unmanaged = (galrinia_StringPair*)native;
        }

        public StringPair()
        {
        }
    }
}
