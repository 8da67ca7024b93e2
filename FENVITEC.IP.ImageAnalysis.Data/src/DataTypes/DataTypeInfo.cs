using System;

namespace FENVITEC.IP.ImageAnalysis.Data.DataTypes
{
	/// <summary>
	/// Mapping between a ScanExportField Data Type file value (not the value, the string must match), and the Tensor's data type.
	/// If its a user defined data type, it will have a set name, othewise, the name might be translatable.
	/// </summary>
	public class DataTypeInfo
	{
		/// <summary>
		/// Whether these DataTypeInfo classes are for user defined DataType names or native DataTypes with translatable names.
		/// </summary>
		public bool UserDefined;
		
		/// <summary>
		/// The DataType of this info.
		/// </summary>
		public DataTypes DataType;
		
		/// <summary>
		/// The Name of the DataTypeInfo
		/// </summary>
		public string Name = "";

		#region ToString
		/// <summary>
		/// Returns a the name of the DataTypeInfo.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Returns the name so the object can be shown directly in lists.
			return Name;
		}
		#endregion
	}
}
