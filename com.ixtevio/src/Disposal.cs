using System;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    // Dispose pattern of the wrapper bases whose subclasses override Dispose(bool) and hide
    // Dispose(): each subclass releases its own native object, then calls the base.

    public partial class Event : IDisposable
    {
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public partial class PostStackAccessor : IDisposable
    {
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
