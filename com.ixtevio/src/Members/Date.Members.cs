// Operations of Date: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class Date
    {
        public virtual unsafe string getTimeZone()
        {
            // Read from native code on each call.
            return Module1.galrinia_Date_getTimeZone(unmanaged());
        }

        public static unsafe Date getCurrentDate()
        {
            // Static, so no instance is needed. Each call builds a new Date, or returns null for a
            // null pointer.
            void* native = Module1.galrinia_Date_getCurrentDate();
            return native == null ? null : new Date((galrinia_Date*)native);
        }

        public static unsafe Date fromString(string str)
        {
            void* native = Module1.galrinia_Date_fromString(str);
            // str is passed as is. If native code returns a null pointer, the result is null
            // rather than a Date.
            return native == null ? null : new Date((galrinia_Date*)native);
        }

        /// <summary>
        /// Deletes the native object once, then clears _unmanaged so a repeat call does nothing.
        /// </summary>
        private unsafe void hzb()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// Keeps the pointer itself rather than a copy.
        /// </summary>
        public unsafe Date(galrinia_Date* native)
        {
            _unmanaged = (galrinia_Date*)native;
        }

        /// <summary>
        /// Sets no native pointer.
        /// </summary>
        public Date()
        {
        }
    }
}
