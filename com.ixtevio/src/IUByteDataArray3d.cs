/*
 * Declares typed get, set and whole-array fill on a three-dimensional array of unsigned 8-bit
 * values, using three unsigned indices and extending IDataArray3d.
 */
namespace com.ixtevio
{
	using System;
	
	public interface IUByteDataArray3d : global::com.ixtevio.IDataArray3d
	{

		#region Methods

		Byte get(UInt32 i1, UInt32 i2, UInt32 i3);
		Byte getSafe(UInt32 i1, UInt32 i2, UInt32 i3);
		void set(UInt32 i1, UInt32 i2, UInt32 i3, Byte value);
		void setSafe(UInt32 i1, UInt32 i2, UInt32 i3, Byte value);
		void setAll(Byte value);

		#endregion
	}
}
