using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{	
	/// <summary>
	/// The PostStack3dBoundedAccessor class provides common behavior for 
	/// controlling the amount of data to read/write.  The data can be bounded 
	/// by the Inline, Crossline, and Z ranges.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Description("The PostStack3dBoundedAccessor class provides common behavior for controlling the amount of data to read/write. The data can be bounded by the Inline, Crossline, and Z ranges.")]
	public partial class PostStack3dBoundedAccessor : PostStack3dAccessor, IPostStack3dBoundedAccessor
	{
		/// <summary>
		/// Alias for unmanaged(), returning the same pointer under the bounded-accessor type.
		/// </summary>
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack3dBoundedAccessor object.")]
		public unsafe galrinia_PostStack3dBoundedAccessor* postStack3dBoundedAccessor()  
		{			
			return unmanaged();
		}
		
		/// <summary>
		/// Hides the PostStack3dAccessor version. Callers holding the base type receive the
		/// less-derived pointer type.
		/// </summary>
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack3dBoundedAccessor object.")]
		public unsafe new virtual galrinia_PostStack3dBoundedAccessor* unmanaged() 
		{		
			// The cast does not verify the native type, so _unmanaged must have been set from an
			// galrinia_PostStack3dBoundedAccessor for the inline, crossline and Z bounds to be usable.
			return (galrinia_PostStack3dBoundedAccessor*)_unmanaged;
		}

		/// <summary>
		/// Implicit conversion to the bounded native pointer, not the plain 3D accessor pointer. A
		/// null wrapper throws NullReferenceException.
		/// </summary>
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack3dAccessor object.")]
		public unsafe static implicit operator galrinia_PostStack3dBoundedAccessor*(PostStack3dBoundedAccessor c) 
		{	
			return c.unmanaged();
		}
	}
}
