using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{	
	/// <summary>
	/// Interface version of LineGeometry2dSet
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public partial class LineGeometry2dSet : Entity, ILineGeometry2dSet 
	{
		/// <summary>
		/// Convenience alias kept so callers can ask for the pointer by its type name. It always
		/// returns the same value as unmanaged().
		/// </summary>
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_LineGeometry2dSet object.")]
		public unsafe galrinia_LineGeometry2dSet* lineGeometry2dSet()  
		{			
			return unmanaged();
		}
		
		/// <summary>
		/// "new" hides the base unmanaged() rather than overriding it. A call through an Entity
		/// reference returns the base pointer type, and only a LineGeometry2dSet reference yields
		/// this typed pointer.
		/// </summary>
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_LineGeometry2dSet object.")]
		public unsafe new virtual galrinia_LineGeometry2dSet* unmanaged() 
		{		
			// The cast reinterprets the base field without any check. It relies on _unmanaged
			// holding an galrinia_LineGeometry2dSet when this wrapper was built.
			return (galrinia_LineGeometry2dSet*)_unmanaged;
		}

		/// <summary>
		/// Implicit conversion lets a wrapper be passed where the native pointer is expected. A
		/// null wrapper throws NullReferenceException here.
		/// </summary>
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_LineGeometry2dSet object.")]
		public unsafe static implicit operator galrinia_LineGeometry2dSet*(LineGeometry2dSet c) 
		{		
			return c.unmanaged();
		}

		protected override void Dispose(bool disposing)  
		{
			// The native destructor runs only on the explicit-dispose path. On the finalizer path
			// only the base cleanup runs.
			if (disposing)  
			{
				try 
				{
					// The finally block guarantees base cleanup runs even if the native destructor
					// throws.
					this.LineGeometry2dSet_Destructor();			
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
