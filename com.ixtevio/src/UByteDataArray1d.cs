/*
 * Keeps a NativeUByteDataArray1d pointer behind a DataArray1d subclass, exposes it through three
 * accessors, and releases it on disposal ahead of the base class cleanup.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    [ClassInterface(ClassInterfaceType.None)]
    public partial class UByteDataArray1d : DataArray1d, IUByteDataArray1d
    {
        /// <summary>
        /// Starts as null.
        /// </summary>
        private unsafe com.ixtevio.NativeUByteDataArray1d* _unmanaged = null;

        public unsafe com.ixtevio.NativeUByteDataArray1d* uByteDataArray1d()
        {
            return unmanaged();
        }

        /// <summary>
        /// Virtual: uByteDataArray1d() and op_Implicit() both call this, so an override changes all
        /// three results.
        /// </summary>
        public unsafe virtual com.ixtevio.NativeUByteDataArray1d* unmanaged()
        {
            return _unmanaged;
        }

        [SpecialName]
        public unsafe com.ixtevio.NativeUByteDataArray1d* op_Implicit()
        {
            return unmanaged();
        }

        protected override void Dispose(bool revertHandleCountToZero)
        {
            if (revertHandleCountToZero)
            {
                // The finally ensures base.Dispose(true) runs even when ReleaseUnmanaged throws;
                // with false the release is skipped.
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
