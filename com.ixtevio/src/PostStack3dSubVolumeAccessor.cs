/*
 * Typed wrapper around an unmanaged PostStack3d subvolume accessor. The virtual unmanaged() casts
 * the inherited _unmanaged pointer to galrinia_PostStack3dSubVolumeAccessor*, and
 * postStack3dSubVolumeAccessor() and the implicit operator both call it. Dispose(true) runs
 * SWIGRelease before finalization is suppressed.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    [ClassInterface(ClassInterfaceType.None)]
    [Description("Used to access a subvolume (or cube) of data from a volume. Cube definition is in terms of the volume's SeismicBinGrid coordinate system. Two operations are provided, getSubVolume and setSubVolume, to manipulate data in the defined cube. Data is provided by/to the accessor using an DataArray3d object.")]
    public partial class PostStack3dSubVolumeAccessor : PostStack3dBoundedAccessor, IPostStack3dSubVolumeAccessor, System.IDisposable
    {
        #region IDisposable member
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
			// MarshalAs U1 makes interop callers pass the flag as one byte, and a false value
			// releases nothing.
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

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack3dSubVolumeAccessor object.")]
        public unsafe galrinia_PostStack3dSubVolumeAccessor* postStack3dSubVolumeAccessor()
        {
            // Returns the same pointer as unmanaged(), including any subclass override of it.
            return unmanaged();
        }
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack3dSubVolumeAccessor object.")]
        public virtual unsafe galrinia_PostStack3dSubVolumeAccessor* unmanaged()
        {
            // Unchecked cast of the stored pointer, which may be null.
            return (galrinia_PostStack3dSubVolumeAccessor*)_unmanaged;
        }
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack3dSubVolumeAccessor object.")]
        public unsafe static implicit operator galrinia_PostStack3dSubVolumeAccessor* (PostStack3dSubVolumeAccessor arg)
        {
            // A null wrapper throws NullReferenceException instead of converting to a null
            // pointer.
            return arg.unmanaged();
        }
    }
}
