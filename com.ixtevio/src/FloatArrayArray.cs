/*
 * Wraps a pointer to a native array of float arrays, reads single elements from it and hands the
 * raw pointer to other code. Each pointer accessor and element read goes through the virtual
 * @unmanaged(), so a subclass that overrides it redirects all of them. Dispose() runs Cleanup,
 * which releases the native object once.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
	[ClassInterface(ClassInterfaceType.None)]
	public partial class FloatArrayArray : IFloatArrayArray, IDisposable
	{
		/// <summary>
		/// Null after Cleanup, and the accessors then return null unchanged.
		/// </summary>
		private unsafe NativeFloatArrayArray* _unmanaged;

		[Description("Default destructor.")]
		private unsafe void Cleanup()
		{
			// The pointer is copied to a local first, and the null test makes any later Cleanup
			// call do nothing.
			NativeFloatArrayArray* ptr = _unmanaged;
			if(ptr != null)
				{
				// The native object is destroyed before its memory is deleted; after the delete
				// the pointer must not be used.
				NativeMethods.DestroyFloatArrayArray(ptr);
				NativeMethods.delete((void*)ptr);
				// Clearing the field keeps later reads and a second Cleanup from touching freed
				// memory.
				_unmanaged = null;
				}
		}

		[Description("Returns the value of element j in the array at index i.\n@param i The outer index.\n@param j The inner index.\n@returns The float value at the given indices.")]
		public virtual unsafe float @get(int i, int j)
		{
			// Gets row i, then the address of element j in that row, and reads the float stored
			// there; i and j are cast to uint, so -1 becomes 4294967295.
			return NativeMethods.GetElement(NativeMethods.GetRow(@unmanaged(), (uint)i), (uint)j)[0];
		}

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_FloatArrayArray object.")]
		public unsafe NativeFloatArrayArray* floatArrayArray()
		{
			return @unmanaged();
		}

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_FloatArrayArray object.")]
		public virtual unsafe NativeFloatArrayArray* @unmanaged()
		{
			return _unmanaged;
		}

		// Type conversions

		[SpecialName]
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_FloatArrayArray object.")]
	    public unsafe NativeFloatArrayArray* op_Implicit()
		{
			return @unmanaged();
		}

    #region DISPOSE

		protected virtual void Dispose(
			[MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// With disposing false, nothing native is released.
			if(disposing)
				Cleanup();
		}

	    public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
    #endregion FINALIZER

	}; // public class FloatArrayArray
}
