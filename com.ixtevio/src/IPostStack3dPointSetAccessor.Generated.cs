namespace com.ixtevio
{
	using System;
	using System.ComponentModel;
	
	/// <summary>
	/// 
	/// IxteVio Core Devkit
	/// 
	/// Generated from:  <path>/IxteVio/Headers/OSTypes/OSAccessors/galrinia_PostStack3dPointSetAccessor.h</path>
	/// 
	/// PostStack3d point set accessor that can be used to retrieve
	/// specific samples from a volume. This accessor should only
	/// be used when retrieving small amounts of data since it is 
	/// very inefficient.
	/// </summary>
	[global::System.ComponentModel.DescriptionAttribute("PostStack3d point set accessor that can be used to retrieve specific samples from a volume. This accessor should only be used when retrieving small amounts of data since it is very inefficient.")]
	public interface IPostStack3dPointSetAccessor : com.ixtevio.IPostStack3dAccessor
	{
		
		#region Method getPoints
		/// <summary>
		/// Retrieve specific seismic samples identified by the input
		/// Point3d array. The data is returned as a one-dimensional array.
		/// The points[i[.x must be an inline value, points[i[.y must be
		/// a crossline value, and points[i[.z must be a Z value. The
		/// returned array is ordered based on the input points ordering.
		/// For example, the first element in the returned array corresponds
		/// to the sample at (points[0[.x, points[0[.y, points[0[.z), the 
		/// n&apos;th array element corresponds to the sample at (points[n].x,
		/// points[n[.y, points[n[.z).
		/// </summary>
		/// <param name="points">identifies the specific samples to retrieve</param>
		/// <returns>a one-dimensional data array that contains the seismic data</returns>
		/// <exception cref="ExceptionOTCApplication">invalid input arguments</exception>
		/// <exception cref="OTCUserException">invalid input arguments</exception>
		/// <exception cref="OTCSystemException">invalid input arguments</exception>
		/// <exception cref="OTCTransientException">invalid input arguments</exception>
		[Description("Retrieve specific seismic samples identified by the input Point3d array. The data is returned as a one-dimensional array. The points[i[.x must be an inline value, points[i[.y must be a crossline value, and points[i[.z must be a Z value. The returned array is ordered based on the input points ordering. For example, the first element in the returned array corresponds to the sample at (points[0[.x, points[0[.y, points[0[.z), the n'th array element corresponds to the sample at (points[n].x, points[n[.y, points[n[.z). " +
			"\n@param points identifies the specific samples to retrieve " +
			"\n@return a one-dimensional data array that contains the seismic data " +
			"\n@throws Exception invalid input arguments")]
		DataArray1d getPoints(CoordPoint[] points);
		#endregion Method getPoints
		
		
		#region Method setPoints
		/// <summary>
		/// Update specific seismic samples identified by the input
		/// Point3d array. The data array must contain values in the 
		/// PostStack3d&apos;s native storage data type. No automatic 
		/// data type conversions are performed.
		/// The data array must have exactly the same number of points
		/// as the number of points in the input points array.
		/// </summary>
		/// <param name="points">identifies the specific samples to update</param>
		/// <param name="data">one-dimensional data array that contains the seismic data</param>
		/// <exception cref="ExceptionOTCApplication">invalid input arguments or data could not be updated</exception>
		/// <exception cref="OTCUserException">invalid input arguments or data could not be updated</exception>
		/// <exception cref="OTCSystemException">invalid input arguments or data could not be updated</exception>
		/// <exception cref="OTCTransientException">invalid input arguments or data could not be updated</exception>
		[Description("Update specific seismic samples identified by the input Point3d array. The data array must contain values in the PostStack3d\'s native storage data type. No automatic data type conversions are performed. The data array must have exactly the same number of points as the number of points in the input points array. " +
			"\n@param points identifies the specific samples to update " +
			"\n@param a one-dimensional data array that contains the seismic data " +
			"\n@throws Exception invalid input arguments or data could not be updated")]
		void setPoints(CoordPoint[] points, DataArray1d data);
		#endregion Method setPoints
		
	}; 
	
} 
