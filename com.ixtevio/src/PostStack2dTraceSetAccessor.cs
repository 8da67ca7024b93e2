/*
 * Exposes the unmanaged PostStack2d trace-set accessor behind this wrapper as a typed pointer.
 * unmanaged() casts the inherited _unmanaged field, postStack2dTraceSetAccessor() and the implicit
 * operator forward to it, and Dispose releases it through SWIGRelease.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    [ClassInterface(ClassInterfaceType.None)]
    [Description("PostStack2d accessor used for reading/writing a range of seismic traces or a collection of specific traces.")]
    public partial class PostStack2dTraceSetAccessor : PostStack2dAccessor, IPostStack2dTraceSetAccessor, System.IDisposable
    {
        #region IDisposable member
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
			// With disposing false, as on a finalizer-style call, nothing is released.
			if (disposing) {
                this.SWIGRelease();
        	}
        }

         public new void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack2dTraceSetAccessor object.")]
        public unsafe galrinia_PostStack2dTraceSetAccessor* postStack2dTraceSetAccessor()
        {
            // Forwards to the virtual unmanaged(), so a subclass override also changes what this
            // returns.
            return unmanaged();
        }
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack2dTraceSetAccessor object.")]
        public virtual unsafe galrinia_PostStack2dTraceSetAccessor* unmanaged()
        {
            return (galrinia_PostStack2dTraceSetAccessor*)_unmanaged;
        }
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack2dTraceSetAccessor object.")]
        public unsafe static implicit operator galrinia_PostStack2dTraceSetAccessor* (PostStack2dTraceSetAccessor arg)
        {
            // Calling unmanaged() on a null argument throws NullReferenceException.
            return arg.unmanaged();
        }
    }
}
