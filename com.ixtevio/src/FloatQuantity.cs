/*
 * Wraps a pointer to a native float quantity and offers it through floatQuantity(), @unmanaged()
 * and op_Implicit. The first and last call the virtual @unmanaged(), so an override changes all
 * three. Dispose() calls Dispose(true), which runs Cleanup.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
	[ClassInterface(ClassInterfaceType.None)]
	public partial class FloatQuantity : IFloatQuantity, IDisposable
	{
		/// <summary>
		/// The pointer every accessor returns.
		/// </summary>
		private unsafe galrinia_FloatQuantity* _unmanaged;

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_FloatQuantity object.")]
		public unsafe galrinia_FloatQuantity* floatQuantity()
		{
			return @unmanaged();
		}

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_FloatQuantity object.")]
		public virtual unsafe galrinia_FloatQuantity* @unmanaged()
		{
			return _unmanaged;
		}

		// Type conversions

		[SpecialName]
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_FloatQuantity object.")]
		public unsafe galrinia_FloatQuantity* op_Implicit()
		{
			return @unmanaged();
		}

	#region DISPOSE

		protected virtual void Dispose(
			[MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Cleanup runs only when disposing is true.
			if(disposing)
				Cleanup();
		}

	    public void Dispose()
		{
			Dispose(true);
			// Called after Cleanup, so the runtime skips finalization of this object.
			GC.SuppressFinalize(this);
		}

    #endregion FINALIZER

	}; // public class FloatQuantity
}
