using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{	
	/// <summary>
	/// Base class for all PostStack3d accessor classes.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Description("Base class for all PostStack3d accessor classes.")]
	public partial class PostStack3dAccessor : PostStackAccessor, IPostStack3dAccessor
	{
		/// <summary>
		/// Alias for unmanaged(), returning the identical pointer.
		/// </summary>
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack3dAccessor object.")]
		public unsafe galrinia_PostStack3dAccessor* postStack3dAccessor()  
		{			
			return unmanaged();
		}
		
		/// <summary>
		/// Hides the base method. The typed result is obtained only through a PostStack3dAccessor
		/// reference.
		/// </summary>
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack3dAccessor object.")]
		public unsafe new virtual galrinia_PostStack3dAccessor* unmanaged() 
		{		
			// An unchecked cast of the shared field, valid only if it holds an
			// galrinia_PostStack3dAccessor.
			return (galrinia_PostStack3dAccessor*)_unmanaged;
		}

		/// <summary>
		/// Converting a null wrapper throws NullReferenceException.
		/// </summary>
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack3dAccessor object.")]
		public unsafe static implicit operator galrinia_PostStack3dAccessor*(PostStack3dAccessor c) 
		{	
			return c.unmanaged();
		}
	}
}
