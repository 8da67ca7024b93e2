using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using com.ixtevio;

namespace com.ixtevio
{
	[Description("Information about an IxteVio user.")]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class UserInfo : IUserInfo, IDisposable
	{
		/// <summary>
		/// Null pointer is skipped. epq comes before delete, which frees the memory, and the field
		/// is reset to null afterwards.
		/// </summary>
		[Description("Default destructor.")]
		private unsafe void ReleaseUnmanaged()
		{
			galrinia_UserInfo* ptr = _unmanaged;
			if (ptr != null)
			{
				Module1.epq(ptr);
				Module1.delete(ptr);
				_unmanaged = null;
			}
		}

		/// <summary>
		/// Reads and writes the first four bytes of the native object, so this depends on ID being
		/// the leading int field of galrinia_UserInfo. The setter stores any value unchecked.
		/// </summary>
		[Description("A unique ID assigned by the User Alias Service.")]
		public virtual unsafe int ID
		{
			get
			{
				return *(int*)@unmanaged();
			}
			set
			{
				*(int*)@unmanaged() = value;
			}
		}

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_UserInfo object.")]
		public unsafe galrinia_UserInfo* userInfo()
		{
			return @unmanaged();
		}

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_UserInfo object.")]
		public virtual unsafe galrinia_UserInfo* @unmanaged()
		{
			return _unmanaged;
		}

		[SpecialName]
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_UserInfo object.")]
		public unsafe galrinia_UserInfo* op_Implicit()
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

		public void Dispose()
		{
			Dispose(flag: true);
			GC.SuppressFinalize(this);
		}

		private unsafe galrinia_UserInfo* _unmanaged;
	}
}
