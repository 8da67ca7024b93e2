#region Namepace Declaration

namespace IxteVio.Data.Spatial
{
	using System;

#endregion
	/// <summary> Constant data in the data model for <tt>GeometryCollectionData</tt>.
	/// </summary>
	public sealed class GeometryCollectionConstants
	{

#region Data

		/// <summary> Data type name for <tt>GeometryCollectionData</tt>.
		/// </summary>
        public static readonly String DATA_TYPE_NAME = "GeometryCollection";

		
#endregion
		
  
#region Constructor

		/// <summary>
		/// Holds only a static name; instances carry no state.
		/// </summary>
		public GeometryCollectionConstants()
		{
		    //Do nothing
		}

#endregion
	}
}
