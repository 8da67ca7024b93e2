/*
 * Wraps a pointer to a native galrinia_ProjectSetInfo and returns it unchanged from
 * projectSetInfo(), @unmanaged() and op_Implicit. Dispose(true) runs ReleaseUnmanaged, which
 * passes the pointer to epr and then to delete and clears the field. The public Dispose then
 * suppresses finalization.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using com.ixtevio;

namespace com.ixtevio
{
	[Description("Information about a project set.")]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class ProjectSetInfo : IProjectSetInfo, IDisposable
	{
		/// <summary>
		/// No-op for a null pointer. epr runs first, and delete frees the memory last. The field
		/// is then cleared, so a later Dispose does nothing.
		/// </summary>
		[Description("Default destructor.")]
		private unsafe void ReleaseUnmanaged()
		{
			// The pointer is copied to a local so that epr and delete get the same pointer before
			// the field is cleared.
			galrinia_ProjectSetInfo* ptr = _unmanaged;
			if (ptr != null)
			{
				Module1.epr(ptr);
				Module1.delete(ptr);
				_unmanaged = null;
			}
		}

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_ProjectSetInfo object.")]
		public unsafe galrinia_ProjectSetInfo* projectSetInfo()
		{
			return @unmanaged();
		}

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_ProjectSetInfo object.")]
		public virtual unsafe galrinia_ProjectSetInfo* @unmanaged()
		{
			return _unmanaged;
		}

		[SpecialName]
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_ProjectSetInfo object.")]
		public unsafe galrinia_ProjectSetInfo* op_Implicit()
		{
			return @unmanaged();
		}

		/// <summary>
		/// A false flag skips release, so the native object is freed only by the public Dispose or
		/// another call with true.
		/// </summary>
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

		private unsafe galrinia_ProjectSetInfo* _unmanaged;
	}
}
