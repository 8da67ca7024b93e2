/*
 * Wraps a pointer to a native galrinia_KeyException, nested under galrinia_Entity, and returns it
 * unchanged from keyException(), @unmanaged() and op_Implicit. Dispose(true) passes release to
 * hzc, and the public Dispose then suppresses finalization.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using com.ixtevio;

namespace com.ixtevio
{
	[Description("Contains information about a dataKey that cannot be converted to an object.")]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class KeyException : IKeyException, IDisposable
	{
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_KeyException object.")]
		public unsafe galrinia_Entity.galrinia_KeyException* keyException()
		{
			return @unmanaged();
		}

		/// <summary>
		/// This is virtual, so an override also changes what keyException() and op_Implicit return.
		/// </summary>
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_KeyException object.")]
		public virtual unsafe galrinia_Entity.galrinia_KeyException* @unmanaged()
		{
			return _unmanaged;
		}

		[SpecialName]
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_KeyException object.")]
		public unsafe galrinia_Entity.galrinia_KeyException* op_Implicit()
		{
			return @unmanaged();
		}

		/// <summary>
		/// With the flag false, nothing is released.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool flag)
		{
			if (flag)
			{
				hzc();
			}
		}

		public void Dispose()
		{
			Dispose(flag: true);
			GC.SuppressFinalize(this);
		}

		private unsafe galrinia_Entity.galrinia_KeyException* _unmanaged;
	}
}
