/*
 * Wraps a pointer to a native galrinia_SystemCollection and offers it through systemCollection(),
 * @unmanaged() and op_Implicit, each of which returns the same field. Dispose(true) passes release
 * to hyy, and the public Dispose then suppresses finalization.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using com.ixtevio;

namespace com.ixtevio
{
	[ClassInterface(ClassInterfaceType.None)]
	[Description("A SystemCollection represents a collection of Systems which are each described by\nParameterSet.  The collection is defined as all Systems whose parameters match a given\ncontext (also a ParameterSet).  The collection may be refined by adding parameters to\nits context.\n<P>This interface is defined to make this workflow perform more efficiently than if we\nrebuilt the collection internally for every refinement of the context.</P>")]
	public partial class SystemCollection : ISystemCollection, IDisposable
	{
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_SystemCollection object.")]
		public unsafe galrinia_SystemCollection* systemCollection()
		{
			return @unmanaged();
		}

		/// <summary>
		/// This is virtual, so a subclass that overrides it also changes what systemCollection()
		/// and op_Implicit hand out, because both call it.
		/// </summary>
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_SystemCollection object.")]
		public virtual unsafe galrinia_SystemCollection* @unmanaged()
		{
			return _unmanaged;
		}

		[SpecialName]
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_SystemCollection object.")]
		public unsafe galrinia_SystemCollection* op_Implicit()
		{
			return @unmanaged();
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool flag)
		{
			if (flag)
			{
				hyy();
			}
		}

		/// <summary>
		/// Dispose(true) runs before GC.SuppressFinalize, so the finalizer is cancelled only after
		/// hyy has run.
		/// </summary>
		public void Dispose()
		{
			Dispose(flag: true);
			GC.SuppressFinalize(this);
		}

		private unsafe galrinia_SystemCollection* _unmanaged;
	}
}
