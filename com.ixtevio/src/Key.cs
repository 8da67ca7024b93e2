/*
 * Holds a pointer to a native key. key() returns it cast to its own type, and explicit disposal
 * passes cleanup to destructor().
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio {

    /**
      * Represents an IxteVio data key.
      */
    [ClassInterface(ClassInterfaceType.None),
    Description("Represents an IxteVio data key.")]
    public partial class Key : IKey, IDisposable {
        /* declarations */
        unsafe private galrinia_cppUtil.Key* _key;

        /** Get the native object  */
        unsafe public galrinia_cppUtil.Key* key() {
            return (galrinia_cppUtil.Key*)_key;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // With false nothing is released; only Dispose() or a direct Dispose(true) reaches
            // destructor().
            if (disposing)
            {
                destructor();
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
