/*
 * Gives typed access to the unmanaged PostStack3d plane accessor that this object wraps. The
 * pointer lives in the inherited _unmanaged field, and unmanaged() casts it.
 * postStack3dPlaneAccessor() and the implicit conversion to galrinia_PostStack3dPlaneAccessor*
 * both route through unmanaged(). Disposing with true runs SWIGRelease.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    [ClassInterface(ClassInterfaceType.None)]
    [Description(@"PostStack3d plane accessor can be used for reading/writing a two-dimensional plane of seismic data. This accessor is mainly used for accessing vertical (e.g. inline, crossline) planes and horizontal (e.g. Z) planes. Methods defined on the parent class controls the size of the two-dimensional plane.")]
    public partial class PostStack3dPlaneAccessor : PostStack3dBoundedAccessor, IPostStack3dPlaneAccessor, System.IDisposable
    {
        #region IDisposable member
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
			if (disposing) {
                this.SWIGRelease();
        	}
        }

         /// <summary>
         /// Because `new` only hides the base method, code holding a base-typed reference calls the
         /// base Dispose() instead of this one.
         /// </summary>
         public new void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack3dPlaneAccessor object.")]
        public unsafe galrinia_PostStack3dPlaneAccessor* postStack3dPlaneAccessor()
        {
            return unmanaged();
        }
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack3dPlaneAccessor object.")]
        public virtual unsafe galrinia_PostStack3dPlaneAccessor* unmanaged()
        {
            // No type check is made on the cast, and a null _unmanaged yields a null pointer.
            return (galrinia_PostStack3dPlaneAccessor*)_unmanaged;
        }
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack3dPlaneAccessor object.")]
        public unsafe static implicit operator galrinia_PostStack3dPlaneAccessor* (PostStack3dPlaneAccessor arg)
        {
            // Lets an instance be passed directly wherever a galrinia_PostStack3dPlaneAccessor* is
            // expected.
            return arg.unmanaged();
        }
    }
}
