/*
 * Holds a NativeByteDataArray2d pointer for a DataArray2d subclass, hands it out through its
 * accessors, and releases it during disposal before the base cleanup runs.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    [ClassInterface(ClassInterfaceType.None)]
    public partial class ByteDataArray2d : DataArray2d, IByteDataArray2d
    {
        /// <summary>
        /// Starts as null.
        /// </summary>
        private unsafe NativeByteDataArray2d* _unmanaged = null;

        public unsafe NativeByteDataArray2d* byteDataArray2d()
        {
            return unmanaged();
        }

        /// <summary>
        /// Virtual: an override also changes what byteDataArray2d() and op_Implicit() return, since
        /// both call this.
        /// </summary>
        public unsafe virtual NativeByteDataArray2d* unmanaged()
        {
            return _unmanaged;
        }

        [SpecialName]
        public unsafe NativeByteDataArray2d* op_Implicit()
        {
            return unmanaged();
        }

        protected override void Dispose(bool revertHandleCountToZero)
        {
            if (revertHandleCountToZero)
            {
                // With try/finally, base.Dispose(true) still runs if ReleaseUnmanaged throws; the
                // false branch never releases.
                try
                {
                    ReleaseUnmanaged();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

    }
}
