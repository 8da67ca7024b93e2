/*
 * Declares typed element access on a one-dimensional array of 16-bit signed values, extending
 * IDataArray1d with get, set and fill methods.
 */
namespace com.ixtevio
{
	using System;
	
	public interface IShortDataArray1d : global::com.ixtevio.IDataArray1d
	{

		#region Methods

		Int16 get(UInt32 i1);
		Int16 getSafe(UInt32 i1);
		void set(UInt32 i1, Int16 value);
		void setSafe(UInt32 i1, Int16 value);
		void setAll(Int16 value);

		#endregion
	}
}
