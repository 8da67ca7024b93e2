/*
 * Declares typed element access on a one-dimensional array of unsigned 8-bit values, extending
 * IDataArray1d with get, set and fill methods.
 */
namespace com.ixtevio
{
	using System;
	
	public interface IUByteDataArray1d : global::com.ixtevio.IDataArray1d
	{

		#region Methods

		Byte get(UInt32 i1);
		Byte getSafe(UInt32 i1);
		void set(UInt32 i1, Byte value);
		void setSafe(UInt32 i1, Byte value);
		void setAll(Byte value);

		#endregion
	}
}
