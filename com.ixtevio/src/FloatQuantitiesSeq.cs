/*
 * Wraps a pointer to a native float quantities sequence and exposes its unit plus the raw pointer.
 * The unit getter and setter cast this object's own address to galrinia_Unit*, as FloatQuantities
 * does. Disposal goes from Dispose() through Dispose(true) to Cleanup.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
	[ClassInterface(ClassInterfaceType.None)]
	public partial class FloatQuantitiesSeq : IFloatQuantitiesSeq, IDisposable
	{
		private unsafe galrinia_FloatQuantitiesSeq* _unmanaged;

		[Description("The unit of the float quantities sequence.")]
		public virtual unsafe Unit unit
		{
			get
			{
				// The Unit wraps this sequence's address, cast to galrinia_Unit*.
				return new Unit(
					(galrinia_Unit*) @unmanaged());
			}
			set
			{
				// Throws NullReferenceException when value is null.
				galrinia_Unit* temp1 = value.@unmanaged();
				// The target is this sequence's own address, cast to galrinia_Unit*.
				NativeMethods.AssignUnit((galrinia_Unit*) @unmanaged(), temp1);
			}
		}

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_FloatQuantitiesSeq object.")]
		public unsafe galrinia_FloatQuantitiesSeq* floatQuantitiesSeq()
		{
			return @unmanaged();
		}

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_FloatQuantitiesSeq object.")]
		public virtual unsafe galrinia_FloatQuantitiesSeq* @unmanaged()
		{
			return _unmanaged;
		}

		// Type conversions

		[SpecialName]
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_FloatQuantitiesSeq object.")]
		public unsafe galrinia_FloatQuantitiesSeq* op_Implicit()
		{
			return @unmanaged();
		}

    #region DISPOSE

		protected virtual void Dispose(
			[MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Nothing is released when disposing is false.
			if(disposing)
				Cleanup();
		}

	    public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

    #endregion FINALIZER

	}; // public class FloatQuantitiesSeq
}
