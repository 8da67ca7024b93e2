namespace com.ixtevio
{
	using System;
	using System.ComponentModel;
	
	/// <summary>
	/// 
	/// IxteVio Core Devkit
	/// 
	/// Generated from:  <path>/IxteVio/Headers/OSTypes/OSAccessors/galrinia_PostStack3dSubVolumeAccessor.h</path>
	/// 
	/// Used to access a subvolume (or cube) of data from a volume.
	/// Cube definition is in terms of the volume&apos;s SeismicBinGrid
	/// coordinate system. Two operations are provided, getSubVolume
	/// and setSubVolume, to manipulate data in the defined cube. 
	/// Data is provided by/to the accessor using an DataArray3d object.
	/// </summary>
	[global::System.ComponentModel.DescriptionAttribute("Used to access a subvolume (or cube) of data from a volume. Cube definition is in terms of the volume\'s SeismicBinGrid coordinate system. Two operations are provided, getSubVolume and setSubVolume, to manipulate data in the defined cube. Data is provided by/to the accessor using an DataArray3d object.")]
	public interface IPostStack3dSubVolumeAccessor : com.ixtevio.IPostStack3dBoundedAccessor
	{
		
		#region Method getSubVolume
		/// <summary>
		/// Retrieve a seismic subvolume that corresponds to the current
		/// inline, crossline, and Z ranges that exist on the parent class.
		/// The data is returned as a three-dimensional array. Axis1 is
		/// Inlines (varies slowest, ordered from startInline to endInline). 
		/// Axis2 is Crosslines (varies next slowest, ordered from startXline
		/// to endXline). Axis3 is Z (varies fastest, ordered from minimumZ
		/// to maximumZ).
		/// </summary>
		/// <returns>a three-dimensional array that contains the seismic data</returns>
		[Description("Retrieve a seismic subvolume that corresponds to the current inline, crossline, and Z ranges that exist on the parent class. The data is returned as a three-dimensional array. Axis1 is Inlines (varies slowest, ordered from startInline to endInline). Axis2 is Crosslines (varies next slowest, ordered from startXline to endXline). Axis3 is Z (varies fastest, ordered from minimumZ to maximumZ). " +
			"\n@return a three-dimensional array that contains the seismic data")]
		DataArray3d getSubVolume();
		#endregion Method getSubVolume
		
		
		#region Method setSubVolume
		/// <summary>
		/// Update a seismic subvolume that corresponds to the current
		/// inline, crossline, and Z ranges that exist on the parent class.
		/// The data is passed in as a three-dimensional array. Refer to
		/// getSubVolume() for the orientation of the DataArray3d. The 
		/// data array must be sized exactly the same as the current inline,
		/// crossline, and Z ranges. The data array must contain values
		/// in the PostStack3d&apos;s native storage data type. No automatic 
		/// data type conversions are performed.
		/// </summary>
		/// <param name="data">three-dimensional array that contains the seismic data</param>
		/// <exception cref="ExceptionOTCApplication">invalid input arguments or data could not be updated</exception>
		/// <exception cref="OTCUserException">invalid input arguments or data could not be updated</exception>
		/// <exception cref="OTCSystemException">invalid input arguments or data could not be updated</exception>
		/// <exception cref="OTCTransientException">invalid input arguments or data could not be updated</exception>
		[Description("Update a seismic subvolume that corresponds to the current inline, crossline, and Z ranges that exist on the parent class. The data is passed in as a three-dimensional array. Refer to getSubVolume() for the orientation of the DataArray3d. The data array must be sized exactly the same as the current inline, crossline, and Z ranges. The data array must contain values in the PostStack3d\'s native storage data type. No automatic data type conversions are performed. " +
			"\n@param a three-dimensional array that contains the seismic data " +
			"\n@throws Exception invalid input arguments or data could not be updated")]
		void setSubVolume(DataArray3d data);
		#endregion Method setSubVolume
		
	}; 
	
} 
