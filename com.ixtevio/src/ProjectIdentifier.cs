using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using com.ixtevio;

namespace com.ixtevio
{
	[Description("Contains data to identify a project.")]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class ProjectIdentifier : IProjectIdentifier, IDisposable
	{
		/// <summary>
		/// Skipped when the pointer is null. gge runs while the memory is still allocated, and
		/// delete must stay after it. The field is reset after delete, so a repeated Dispose
		/// does nothing.
		/// </summary>
		[Description("Default destructor.")]
		private unsafe void ReleaseUnmanaged()
		{
			galrinia_ProjectIdentifier* ptr = _unmanaged;
			if (ptr != null)
			{
				Module1.gge(ptr);
				Module1.delete(ptr);
				_unmanaged = null;
			}
		}

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_ProjectIdentifier object.")]
		public unsafe galrinia_ProjectIdentifier* projectIdentifier()
		{
			return @unmanaged();
		}

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_ProjectIdentifier object.")]
		public virtual unsafe galrinia_ProjectIdentifier* @unmanaged()
		{
			return _unmanaged;
		}

		[SpecialName]
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_ProjectIdentifier object.")]
		public unsafe galrinia_ProjectIdentifier* op_Implicit()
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
		/// Release runs first and GC.SuppressFinalize only after it returns.
		/// </summary>
		public void Dispose()
		{
			Dispose(flag: true);
			GC.SuppressFinalize(this);
		}

		private unsafe galrinia_ProjectIdentifier* _unmanaged;
	}
}
