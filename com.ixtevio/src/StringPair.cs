/*
 * Wraps a pointer to a native galrinia_StringPair, returned unchanged by stringPair(),
 * @unmanaged() and op_Implicit. Dispose(true) leaves release to hyz, and the public Dispose then
 * suppresses finalization.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using com.ixtevio;

namespace com.ixtevio
{
	[ClassInterface(ClassInterfaceType.None)]
	[Description("A keyed String, one is the key name and the other is the value.")]
	public partial class StringPair : IStringPair, IDisposable
	{
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_StringPair object.")]
		public unsafe galrinia_StringPair* stringPair()
		{
			return @unmanaged();
		}

		/// <summary>
		/// This is virtual, so an override also changes what stringPair() and op_Implicit return.
		/// </summary>
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_StringPair object.")]
		public virtual unsafe galrinia_StringPair* @unmanaged()
		{
			return _unmanaged;
		}

		[SpecialName]
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_StringPair object.")]
		public unsafe galrinia_StringPair* op_Implicit()
		{
			return @unmanaged();
		}

		/// <summary>
		/// A false flag does nothing; only true reaches hyz.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool flag)
		{
			if (flag)
			{
				hyz();
			}
		}

		public void Dispose()
		{
			Dispose(flag: true);
			GC.SuppressFinalize(this);
		}

		private unsafe galrinia_StringPair* _unmanaged;
	}
}
