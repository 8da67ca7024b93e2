// Operations of PropertyObject: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class PropertyObject
    {
        /// <summary>
        /// There is no setter. The names change only through the property setters below.
        /// </summary>
        public virtual unsafe string[] propertyNames
        {
            get { return Module1.galrinia_PropertyObject_get_propertyNames(unmanaged()); }
        }

        /// <summary>
        /// Name and value pass through unchanged. set_stringProperty writes through the same native
        /// object under the same name.
        /// </summary>
        public virtual unsafe string get_stringProperty(string name)
        {
            return Module1.galrinia_PropertyObject_get_stringProperty(unmanaged(), name);
        }

        public virtual unsafe void set_stringProperty(string name, string value)
        {
            Module1.galrinia_PropertyObject_set_stringProperty(unmanaged(), name, value);
        }

        /// <summary>
        /// The indexer maps a property name to a string array and calls the native object on every
        /// read or write.
        /// </summary>
        public virtual unsafe string[] this[string name]
        {
            get { return Module1.galrinia_PropertyObject_get_Item(unmanaged(), name); }
            set { Module1.galrinia_PropertyObject_set_Item(unmanaged(), name, value); }
        }

        public virtual unsafe StringPair[] stringPropertyPairs
        {
            // Each native pointer is wrapped as a new StringPair when read.
            get { return NativeArray.Wrappers(Module1.galrinia_PropertyObject_get_stringPropertyPairs(unmanaged()), p => new StringPair((galrinia_StringPair*)(void*)p)); }
            // The lambda calls e.unmanaged() on each pair with no null check.
            set { Module1.galrinia_PropertyObject_set_stringPropertyPairs(unmanaged(), NativeArray.Pointers(value, e => (IntPtr)e.unmanaged())); }
        }
    }
}
