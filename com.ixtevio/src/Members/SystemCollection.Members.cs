// Operations of SystemCollection: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class SystemCollection
    {
        public virtual unsafe int refineContext(CoordSystemParameter[] contextParameters)
        {
            // Sends each context parameter's native pointer, which must therefore be non-null, and
            // returns the native int unchanged.
            return Module1.galrinia_SystemCollection_refineContext(unmanaged(), NativeArray.Pointers(contextParameters, e => (IntPtr)e.unmanaged()));
        }

        public virtual unsafe CoordSystemParameter[] getUniqueValues(string name, out int systemCount)
        {
            // systemCount is filled by the native call through its own out parameter. Each
            // returned pointer becomes a new CoordSystemParameter wrapper.
            return NativeArray.Wrappers(Module1.galrinia_SystemCollection_getUniqueValues(unmanaged(), name, out systemCount), p => new CoordSystemParameter((galrinia_CoordSystemParameter*)(void*)p));
        }

        public virtual unsafe CoordSystem[] getSystems()
        {
            // Each native pointer in the result becomes a new CoordSystem wrapper.
            return NativeArray.Wrappers(Module1.galrinia_SystemCollection_getSystems(unmanaged()), p => new CoordSystem((galrinia_CoordSystem*)(void*)p));
        }

        public static unsafe SystemCollection getSystemCollection(CoordSystemParameter[] collectionContext)
        {
            // Static factory: collectionContext is turned into a pointer array the same way
            // refineContext does it.
            void* native = Module1.galrinia_SystemCollection_getSystemCollection(NativeArray.Pointers(collectionContext, e => (IntPtr)e.unmanaged()));
            // A null native result is returned as null, so callers must check it before use.
            return native == null ? null : new SystemCollection((galrinia_SystemCollection*)native);
        }

        private unsafe void hyy()
        {
            // Deletes only while a pointer is held and then clears it, so repeating the call does
            // nothing.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe SystemCollection(galrinia_SystemCollection* native)
        {
            // Stores the given pointer unchanged.
            _unmanaged = (galrinia_SystemCollection*)native;
        }

        public SystemCollection()
        {
        }
    }
}
