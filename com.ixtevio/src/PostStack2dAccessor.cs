using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{	
	/// <summary>
	/// Base class for all PostStack2d accessor classes.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Description("Base class for all PostStack2d accessor classes.")]
	public partial class PostStack2dAccessor : PostStackAccessor, IPostStack2dAccessor
	{
		/// <summary>
		/// Alias for unmanaged(), returning the identical pointer.
		/// </summary>
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack2dAccessor object.")]
		public unsafe galrinia_PostStack2dAccessor* postStack2dAccessor()  
		{			
			return unmanaged();
		}
		
		/// <summary>
		/// Hides the base method. Through a PostStackAccessor reference the untyped base pointer is
		/// returned instead.
		/// </summary>
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack2dAccessor object.")]
		public unsafe new virtual galrinia_PostStack2dAccessor* unmanaged() 
		{
			// An unchecked cast, correct only if _unmanaged was set from an
			// galrinia_PostStack2dAccessor.
			return (galrinia_PostStack2dAccessor*)_unmanaged;
		}

		/// <summary>
		/// Converting a null wrapper throws NullReferenceException.
		/// </summary>
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack2dAccessor object.")]
		public unsafe static implicit operator galrinia_PostStack2dAccessor*(PostStack2dAccessor c) 
		{	
			return c.unmanaged();
		}
	}
}
