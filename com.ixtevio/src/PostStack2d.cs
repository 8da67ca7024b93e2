/*
 * Wraps a native galrinia_PostStack2d as a SeismicDataset. postStack2d(), unmanaged() and the
 * implicit conversion all return the _unmanaged field recast to galrinia_PostStack2d*, and Dispose
 * releases the native object.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{	
	/// <summary>
	/// Encapsulates the PostStack2d class
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public partial class PostStack2d : SeismicDataset, IPostStack2d
	{
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack2d object.")]
		public unsafe galrinia_PostStack2d* postStack2d()  
		{			
			return unmanaged();
		}
		
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack2d object.")]
		public unsafe new virtual galrinia_PostStack2d* unmanaged() 
		{		
			// An unchecked reinterpretation of the inherited field, valid only if it was set from
			// an galrinia_PostStack2d.
			return (galrinia_PostStack2d*)_unmanaged;
		}

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack2d object.")]
		public unsafe static implicit operator galrinia_PostStack2d*(PostStack2d c) 
		{	
			return c.unmanaged();
		}

		protected override void Dispose(bool disposing)  
		{
			// PostStack2d_Destructor runs only on an explicit dispose, and the finally still runs
			// base cleanup if it throws; with disposing false, only base cleanup runs.
			if (disposing)  
			{
				try 
				{
					this.PostStack2d_Destructor();			
				} 
				finally  
				{
					base.Dispose(disposing);
				}
			}  
			else
			{
				base.Dispose(disposing);
			}
		}

	}
}
