#region Namepace Declaration

namespace IxteVio.Data.Spatial
{
	using System;

#endregion
	/// <summary> Constant data in the data model for <tt>MultiLineStringData</tt>.
	/// </summary>
	public sealed class MultiLineStringConstants
	{

#region Data

		/// <summary> Data type name for <tt>MultiLineStringData</tt>.</summary>
		public static readonly String DATA_TYPE_NAME = "MultiLineString";
		
#endregion
		
  
#region Constructor

		public MultiLineStringConstants()
		{
			// Do nothing
		}
		
#endregion

	}
}
