/*
 * Declares typed get, set and whole-array fill on a three-dimensional array of 16-bit signed
 * values, using three unsigned indices and extending IDataArray3d.
 */
namespace com.ixtevio
{
	using System;
	
	public interface IShortDataArray3d : global::com.ixtevio.IDataArray3d
	{

		#region Methods

		Int16 get(UInt32 i1, UInt32 i2, UInt32 i3);
		Int16 getSafe(UInt32 i1, UInt32 i2, UInt32 i3);
		void set(UInt32 i1, UInt32 i2, UInt32 i3, Int16 value);
		void setSafe(UInt32 i1, UInt32 i2, UInt32 i3, Int16 value);
		void setAll(Int16 value);

		#endregion
	}
}
