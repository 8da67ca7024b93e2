/*
 * Declares typed element access on a two-dimensional array of 16-bit signed values, using two
 * unsigned indices and extending IDataArray2d.
 */
namespace com.ixtevio
{
	using System;
	
	public interface IShortDataArray2d : global::com.ixtevio.IDataArray2d
	{

		#region Methods

		Int16 get(UInt32 i1, UInt32 i2);
		Int16 getSafe(UInt32 i1, UInt32 i2);
		void set(UInt32 i1, UInt32 i2, Int16 value);
		void setSafe(UInt32 i1, UInt32 i2, Int16 value);
		void setAll(Int16 value);

		#endregion
	}
}
