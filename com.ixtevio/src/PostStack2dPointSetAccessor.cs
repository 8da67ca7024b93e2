/*
 * Wraps an unmanaged PostStack2d point-set accessor pointer held in the inherited _unmanaged
 * field. Disposal runs SWIGRelease only when called with disposing true. The unmanaged(),
 * postStack2dPointSetAccessor() and implicit-conversion paths all return that same pointer cast to
 * the point-set type, so overriding unmanaged() changes all three.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
#pragma warning disable 1591 // avoid generated warning about fields w/o comments

namespace com.ixtevio
{
    [ClassInterface(ClassInterfaceType.None)]
    [Description("PostStack2d accessor used for reading/writing a collection of specific samples.")]
    public partial class PostStack2dPointSetAccessor : PostStack2dAccessor, IPostStack2dPointSetAccessor, System.IDisposable
    {
        #region IDisposable member
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
			if (disposing) {
                this.SWIGRelease();
        	}
        }

         /// <summary>
         /// SuppressFinalize comes after the release, so if SWIGRelease throws, finalization is
         /// still pending.
         /// </summary>
         public new void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack2dPointSetAccessor object.")]
        public unsafe galrinia_PostStack2dPointSetAccessor* postStack2dPointSetAccessor()
        {
            return unmanaged();
        }
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack2dPointSetAccessor object.")]
        public virtual unsafe galrinia_PostStack2dPointSetAccessor* unmanaged()
        {
            // The cast is unchecked: a null _unmanaged is returned as a null pointer.
            return (galrinia_PostStack2dPointSetAccessor*)_unmanaged;
        }
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack2dPointSetAccessor object.")]
        public unsafe static implicit operator galrinia_PostStack2dPointSetAccessor* (PostStack2dPointSetAccessor arg)
        {
            return arg.unmanaged();
        }
    }
}
