/*
 * Holds a pointer to a native key parser, which keyParser() returns unchanged. Disposing with true
 * hands the release to delete_KeyParser, and finalization is suppressed afterwards.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio {

    /**
      * Represents an IxteVio key parser.
      */
    [ClassInterface(ClassInterfaceType.None),
    Description("Represents an IxteVio key parser.")]
    public partial class KeyParser : IKeyParser, IDisposable {
        /* declarations */
        unsafe private galrinia_cppUtil.KeyParser* _keyParser;

        /** Get the native object  */
        unsafe public galrinia_cppUtil.KeyParser* keyParser() {
            return (galrinia_cppUtil.KeyParser*)_keyParser;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // Only a true argument reaches delete_KeyParser; a call with false releases nothing.
            if (disposing)
            {
                delete_KeyParser();
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
