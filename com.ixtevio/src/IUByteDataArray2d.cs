/*
 * Declares typed element access on a two-dimensional array of unsigned 8-bit values, using two
 * unsigned indices and extending IDataArray2d.
 */
namespace com.ixtevio
{
	using System;
	
	public interface IUByteDataArray2d : global::com.ixtevio.IDataArray2d
	{

		#region Methods

		Byte get(UInt32 i1, UInt32 i2);
		Byte getSafe(UInt32 i1, UInt32 i2);
		void set(UInt32 i1, UInt32 i2, Byte value);
		void setSafe(UInt32 i1, UInt32 i2, Byte value);
		void setAll(Byte value);

		#endregion
	}
}
