/*
 * Wraps a pointer to a native unit; FloatQuantities and FloatQuantitiesSeq build Unit objects and
 * read this pointer for AssignUnit. The accessors all lead to @unmanaged(), which is virtual.
 * Dispose() reaches Cleanup through Dispose(true).
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
	[ClassInterface(ClassInterfaceType.None)]
	public partial class Unit : IUnit, IDisposable
	{
		private unsafe galrinia_Unit* _unmanaged;

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_Unit object.")]
		public unsafe galrinia_Unit* unit()
		{
			return @unmanaged();
		}

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_Unit object.")]
		public virtual unsafe galrinia_Unit* @unmanaged()
		{
			return _unmanaged;
		}

		// Type conversions

		[SpecialName]
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_Unit object.")]
	    public unsafe galrinia_Unit* op_Implicit()
		{
			return @unmanaged();
		}

    #region DISPOSE

		protected virtual void Dispose(
			[MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// A false argument skips Cleanup.
			if(disposing)
				Cleanup();
		}

	    public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

    #endregion FINALIZER

	}; // public class Unit
}
