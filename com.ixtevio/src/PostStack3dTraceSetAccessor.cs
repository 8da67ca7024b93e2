/*
 * Wraps the unmanaged PostStack3d trace-set accessor. The virtual unmanaged() returns the
 * inherited _unmanaged pointer cast to galrinia_PostStack3dTraceSetAccessor*,
 * postStack3dTraceSetAccessor() and the implicit conversion delegate to it, and disposal runs
 * SWIGRelease. COM clients get no class interface and must use the implemented interfaces.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    [ClassInterface(ClassInterfaceType.None)]
    public partial class PostStack3dTraceSetAccessor : PostStack3dBoundedAccessor, IPostStack3dTraceSetAccessor, System.IDisposable
    {
        #region IDisposable member
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
			// Nothing is released when disposing is false.
			if (disposing) {
                this.SWIGRelease();
        	}
        }

         public new void Dispose()
        {
            Dispose(true);
            // Runs only after the release returns, so an exception from SWIGRelease leaves
            // finalization enabled.
            System.GC.SuppressFinalize(this);
        }
        #endregion

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack3dTraceSetAccessor object.")]
        public unsafe galrinia_PostStack3dTraceSetAccessor* postStack3dTraceSetAccessor()
        {
            return unmanaged();
        }
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack3dTraceSetAccessor object.")]
        public virtual unsafe galrinia_PostStack3dTraceSetAccessor* unmanaged()
        {
            return (galrinia_PostStack3dTraceSetAccessor*)_unmanaged;
        }
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack3dTraceSetAccessor object.")]
        public unsafe static implicit operator galrinia_PostStack3dTraceSetAccessor* (PostStack3dTraceSetAccessor arg)
        {
            // Throws NullReferenceException when arg is null.
            return arg.unmanaged();
        }
    }
}
