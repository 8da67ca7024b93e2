/*
 * Root of the post-stack accessor wrappers: the native pointer lives in the protected _unmanaged
 * field, and the 2D and 3D accessor subclasses recast it through their own unmanaged() methods.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;


namespace com.ixtevio
{
	/// <summary> 
	/// This is an abstract class that provides common functionality for its
	/// derived classes which are the PostStack2d and PostStack3d accessor
	/// classes.
	/// </summary> 
	[Description("This is an abstract class that provides common functionality for its derived classes which are the PostStack2d and PostStack3d accessor classes.")]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class PostStackAccessor : IPostStackAccessor
	{
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStackAccessor object.")]
		public unsafe galrinia_PostStackAccessor* postStackAccessor()  
		{			
			return unmanaged();
		}
		
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStackAccessor object.")]
		public unsafe virtual galrinia_PostStackAccessor* unmanaged() 
		{		
			// Subclasses hide this method with new rather than override it, so calls through a
			// PostStackAccessor reference, including the implicit conversion, land here.
			return _unmanaged;
		}

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStackAccessor object.")]
		public unsafe static implicit operator galrinia_PostStackAccessor*(PostStackAccessor c) 
		{		
			return c.unmanaged();
		}

		protected unsafe galrinia_PostStackAccessor* _unmanaged;

		/// <summary>
		/// The constructor leaves _unmanaged at its null default until something assigns it.
		/// </summary>
		protected PostStackAccessor() { }

	}
}
