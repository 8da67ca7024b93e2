using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using com.ixtevio;

namespace com.ixtevio
{
	[ClassInterface(ClassInterfaceType.None)]
	[Description("Alias information structure.\nThis is used both to register and describe aliases, and to provide local information about a process with which to search for the user registered to use the account.")]
	public partial class AliasInfo : IAliasInfo, IDisposable
	{
		/// <summary>
		/// Unlike the other Info wrappers, release is a single eqg call with 1u and no separate
		/// delete. A null pointer is skipped, and the field is reset to null afterwards.
		/// </summary>
		[Description("Default destructor.")]
		private unsafe void ReleaseUnmanaged()
		{
			galrinia_AliasInfo* ptr = _unmanaged;
			if (ptr != null)
			{
				Module1.eqg(ptr, 1u);
				_unmanaged = null;
			}
		}

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_AliasInfo object.")]
		public unsafe galrinia_AliasInfo* aliasInfo()
		{
			return @unmanaged();
		}

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_AliasInfo object.")]
		public virtual unsafe galrinia_AliasInfo* @unmanaged()
		{
			return _unmanaged;
		}

		[SpecialName]
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_AliasInfo object.")]
		public unsafe galrinia_AliasInfo* op_Implicit()
		{
			return @unmanaged();
		}

		/// <summary>
		/// Only a true flag, marshalled as one byte, leads to release.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool flag)
		{
			if (flag)
			{
				ReleaseUnmanaged();
			}
		}

		/// <summary>
		/// GC.SuppressFinalize comes after release succeeds.
		/// </summary>
		public void Dispose()
		{
			Dispose(flag: true);
			GC.SuppressFinalize(this);
		}

		private unsafe galrinia_AliasInfo* _unmanaged;
	}
}
