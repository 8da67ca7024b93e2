/*
 * Lets callers dispose this event handler deterministically: Dispose() runs the SWIGRelease step
 * and stops finalization, and the class keeps a typed unmanaged pointer that starts as null.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
#pragma warning disable 1591 // avoid generated warning about fields w/o comments

namespace com.ixtevio
{
    [ClassInterface(ClassInterfaceType.None)]
    [Description("A multithreaded event handler.")]
    public partial class MTEventHandler : IMTEventHandler, System.IDisposable
    {
        #region IDisposable member
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
			// With disposing false, nothing is released.
			if (disposing) {
                this.SWIGRelease();
        	}
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion

        private unsafe galrinia_MTEventHandler* _unmanaged = (galrinia_MTEventHandler*)0;
    }
}
