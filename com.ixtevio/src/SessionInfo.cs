using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using com.ixtevio;

namespace com.ixtevio
{
	[Description("Information about an IxteVio session.")]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class SessionInfo : ISessionInfo, IDisposable
	{
		/// <summary>
		/// Does nothing for a null pointer. epp must run before delete frees the memory. _unmanaged
		/// is set to null afterwards, so the wrapper must not be used after Dispose.
		/// </summary>
		[Description("Default destructor.")]
		private unsafe void ReleaseUnmanaged()
		{
			galrinia_SessionInfo* ptr = _unmanaged;
			if (ptr != null)
			{
				Module1.epp(ptr);
				Module1.delete(ptr);
				_unmanaged = null;
			}
		}

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_SessionInfo object.")]
		public unsafe galrinia_SessionInfo* sessionInfo()
		{
			return @unmanaged();
		}

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_SessionInfo object.")]
		public virtual unsafe galrinia_SessionInfo* @unmanaged()
		{
			return _unmanaged;
		}

		[SpecialName]
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_SessionInfo object.")]
		public unsafe galrinia_SessionInfo* op_Implicit()
		{
			return @unmanaged();
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool flag)
		{
			if (flag)
			{
				ReleaseUnmanaged();
			}
		}

		/// <summary>
		/// GC.SuppressFinalize follows release, so a throw in release leaves finalization
		/// registered.
		/// </summary>
		public void Dispose()
		{
			Dispose(flag: true);
			GC.SuppressFinalize(this);
		}

		private unsafe galrinia_SessionInfo* _unmanaged;
	}
}
