namespace com.ixtevio
{
	using System;
	using System.ComponentModel;
	
	/// <summary>
	/// 
	/// IxteVio Core Devkit
	/// 
	/// Generated from:  <path>/IxteVio/Headers/OSTypes/OSAccessors/galrinia_PostStack2dPointSetAccessor.h</path>
	/// 
	/// PostStack2d accessor used for reading/writing a collection of
	/// specific samples.
	/// </summary>
	[global::System.ComponentModel.DescriptionAttribute("PostStack2d accessor used for reading/writing a collection of specific samples.")]
	public interface IPostStack2dPointSetAccessor : com.ixtevio.IPostStack2dAccessor
	{
		
		#region Method getPoints
		/// <summary>
		/// Retrieve seismic data associated with the input points array that
		/// identifies specific samples. The Point2d.x value is the trace
		/// position along the LineGeometry2d. The Point2d.y value is the Z
		/// value associated with the PostStack2d. The data is returned as a
		/// one-dimensional array. The returned array is ordered based on the
		/// input points ordering. For example, the first element in the 
		/// returned array corresponds to the sample at (points[0].x, 
		/// points[0].y), the n'th array element corresponds to the sample at
		/// (points[n].x, points[n].y).
		/// </summary>
		/// <param name="points">identifies specific seismic samples to retrieve</param>
		/// <returns>a one-dimensional array that contains the seismic data</returns>
		/// <exception cref="ExceptionOTCApplication">invalid input arguments</exception>
		/// <exception cref="OTCUserException">invalid input arguments</exception>
		/// <exception cref="OTCSystemException">invalid input arguments</exception>
		/// <exception cref="OTCTransientException">invalid input arguments</exception>
		[Description("Retrieve seismic data associated with the input points array that identifies specific samples. The Point2d.x value is the trace position along the LineGeometry2d. The Point2d.y value is the Z value associated with the PostStack2d. The data is returned as a one-dimensional array. The returned array is ordered based on the input points ordering. For example, the first element in the returned array corresponds to the sample at (points[0].x, points[0].y), the n'th array element corresponds to the sample at (points[n].x, points[n].y). " +
			"\n@param points identifies specific seismic samples to retrieve " +
			"\n@return a one-dimensional array that contains the seismic data " +
			"\n@throws Exception invalid input arguments")]
		DataArray1d getPoints(Point2d[] points);
		#endregion Method getPoints
		
		
		#region Method setPoints
		/// <summary>
		/// Update seismic data associated with the input points array that
		/// identifies specific samples. The Point2d.x value is the trace
		/// position along the LineGeometry2d. The Point2d.y value is the Z
		/// value associated with the PostStack2d. The data is passed in as a
		/// one-dimensional array. The input data array is ordered based on 
		/// the input points ordering. For example, the first element in the 
		/// data array corresponds to the sample at 
		/// (points[0].x, points[0].y), the n'th array element corresponds to
		/// the sample at (points[n].x, points[n].y). The data array must be 
		/// the same data type as the native storage data type. No automatic 
		/// data type conversions are performed.
		/// </summary>
		/// <param name="points">identifies specific seismic samples to update</param>
		/// <param name="data">a one-dimensional array that contains the seismic data</param>
		/// <exception cref="ExceptionOTCApplication">invalid input arguments or data could not be updated</exception>
		/// <exception cref="OTCUserException">invalid input arguments or data could not be updated</exception>
		/// <exception cref="OTCSystemException">invalid input arguments or data could not be updated</exception>
		/// <exception cref="OTCTransientException">invalid input arguments or data could not be updated</exception>
		[Description("Update seismic data associated with the input points array that identifies specific samples. The Point2d.x value is the trace position along the LineGeometry2d. The Point2d.y value is the Z value associated with the PostStack2d. The data is passed in as a one-dimensional array. The input data array is ordered based on the input points ordering. For example, the first element in the data array corresponds to the sample at (points[0].x, points[0].y), the n'th array element corresponds to the sample at (points[n].x, points[n].y). The data array must be the same data type as the native storage data type. No automatic data type conversions are performed. " +
			"\n@param points identifies specific seismic samples to update " +
			"\n@param data a one-dimensional array that contains the seismic data " +
			"\n@throws Exception invalid input arguments or data could not be updated")]
		void setPoints(Point2d[] points, DataArray1d data);
		#endregion Method setPoints
		
		
	}; 
	
} 
