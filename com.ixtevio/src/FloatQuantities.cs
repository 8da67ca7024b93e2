/*
 * Wraps a pointer to a native float quantities object and exposes its values and its unit as
 * properties. Reading values calls a native getter, while setting values goes to setValues. The
 * unit property hands this object's own address to Unit and AssignUnit, cast to galrinia_Unit*.
 * Dispose() reaches Cleanup through Dispose(true).
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
	[ClassInterface(ClassInterfaceType.None)]
	public partial class FloatQuantities : IFloatQuantities, IDisposable
	{
		private unsafe galrinia_FloatQuantities* _unmanaged;

		[Description("The value array of the float quantities.")]
		public virtual Single[] values
		{
			get
			{
				unsafe
				{
					// The array comes from Module1's native getter, called with the wrapped
					// pointer.
					return Module1.galrinia_FloatQuantities_get_values(@unmanaged());
				}
			}
			set
			{
				// The array goes to setValues.
				setValues(value);
			}
		}

		[Description("The unit of the float quantities.")]
		public virtual unsafe Unit unit
		{
			get
			{
				// The new Unit is built over this object's own address, cast to galrinia_Unit*,
				// not over a separately stored unit pointer.
				return new Unit(
					(galrinia_Unit*) @unmanaged());
			}
			set
			{
				// A null value throws NullReferenceException here, before any native call.
				galrinia_Unit* temp1 = value.@unmanaged();
				// Both pointers go to AssignUnit; the destination is this object's address, cast
				// to galrinia_Unit*.
				NativeMethods.AssignUnit((galrinia_Unit*) @unmanaged(), temp1);
			}
		}

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_FloatQuantities object.")]
		public unsafe galrinia_FloatQuantities* floatQuantities()
		{
			return @unmanaged();
		}

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_FloatQuantities object.")]
		public virtual unsafe galrinia_FloatQuantities* @unmanaged()
		{
			return _unmanaged;
		}

		// Type conversions

		[SpecialName]
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_FloatQuantities object.")]
		public unsafe galrinia_FloatQuantities* op_Implicit()
		{
			return @unmanaged();
		}

	#region DISPOSE

		protected virtual void Dispose(
			[MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Passing false leaves the native object alone.
			if(disposing)
				Cleanup();
		}

	    public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

    #endregion FINALIZER

	}; // public class FloatQuantities
}
