namespace com.ixtevio
{
	using System;
	using System.ComponentModel;
	
	/// <summary>
	/// 
	/// IxteVio Core Devkit
	/// 
	/// Generated from:  <path>/IxteVio/Headers/OSTypes/OSAccessors/galrinia_PostStack2dTraceSetAccessor.h</path>
	/// 
	/// PostStack2d accessor used for reading/writing a range of
	/// seismic traces or a collection of specific traces.
	/// </summary>
	[global::System.ComponentModel.DescriptionAttribute("PostStack2d accessor used for reading/writing a range of seismic traces or a collection of specific traces.")]
	public interface IPostStack2dTraceSetAccessor : com.ixtevio.IPostStack2dAccessor
	{
		
		#region Method setZRange
		/// <summary>
		/// Set the minimum and maximum Z range limits for reading/writing
		/// seismic traces. This controls the number of samples per trace. 
		/// The Z-axis unit-of-measurement can be retrieved and changed by
		/// using methods on the PostStackAccessor parent class. This 
		/// method does not have to be called, it defaults to the minimum 
		/// and maximum Z values that exist for the PostStack2d. Use this
		/// method if you want to retrieve a smaller subset of data.
		/// </summary>
		/// <exception cref="ExceptionOTCApplication">invalid input arguments</exception>
		/// <exception cref="OTCUserException">invalid input arguments</exception>
		/// <exception cref="OTCSystemException">invalid input arguments</exception>
		/// <exception cref="OTCTransientException">invalid input arguments</exception>
		[Description("Set the minimum and maximum Z range limits for reading/writing seismic traces. This controls the number of samples per trace. The Z-axis unit-of-measurement can be retrieved and changed by using methods on the PostStackAccessor parent class. This method does not have to be called, it defaults to the minimum and maximum Z values that exist for the PostStack2d. Use this method if you want to retrieve a smaller subset of data. " +
			"\n@param minZ sets the minimum Z " +
			"\n@param maxZ sets the maximum Z " +
			"\n@throws Exception invalid input arguments")]
		void setZRange(float minZ, float maxZ);
		#endregion Method setZRange
		
		
		#region Method getTraceRange
		/// <summary>
		/// Retrieve seismic traces associated to the positions along the 
		/// LineGeometry2d. The data is returned as a two-dimensional array. 
		/// Axis1 is the trace positions (varies slowest, ordered from 
		/// startPosition to endPosition). Axis2 is the Z values (varies 
		/// fastest, ordered from minimumZ to maximumZ).
		/// </summary>
		/// <param name="startPosition">identifies the starting trace</param>
		/// <param name="endPosition">identifies the last trace</param>
		/// <returns>a two-dimensional array that contains the seismic data</returns>
		/// <exception cref="ExceptionOTCApplication">invalid input arguments</exception>
		/// <exception cref="OTCUserException">invalid input arguments</exception>
		/// <exception cref="OTCSystemException">invalid input arguments</exception>
		/// <exception cref="OTCTransientException">invalid input arguments</exception>
		[Description("Retrieve seismic traces associated to the positions along the LineGeometry2d. The data is returned as a two-dimensional array. Axis1 is the trace positions (varies slowest, ordered from startPosition to endPosition). Axis2 is the Z values (varies fastest, ordered from minimumZ to maximumZ). " +
			"\n@param startPosition identifies the starting trace " +
			"\n@param endPosition identifies the last trace " +
			"\n@return a two-dimensional array that contains the seismic data " +
			"\n@throws Exception invalid input arguments")]
		DataArray2d getTraceRange(uint startPosition, uint endPosition);
		#endregion Method getTraceRange
		
		
		#region Method setTraceRange
		/// <summary>
		/// Update seismic traces associated to the positions along the 
		/// LineGeometry2d. Refer to getTraceRange() for Array2d orientation.
		/// The Array2d must be sized properly in accordance with the trace
		/// and Z range. The Array2d must be the same data type as the 
		/// native storage data type. No automatic data type conversions are 
		/// performed.
		/// </summary>
		/// <param name="startPosition">identifies the starting trace</param>
		/// <param name="endPosition">identifies the last trace</param>
		/// <param name="data">two-dimensional array of seismic data</param>
		/// <exception cref="ExceptionOTCApplication">invalid input arguments or data could not be updated</exception>
		/// <exception cref="OTCUserException">invalid input arguments or data could not be updated</exception>
		/// <exception cref="OTCSystemException">invalid input arguments or data could not be updated</exception>
		/// <exception cref="OTCTransientException">invalid input arguments or data could not be updated</exception>
		[Description("Update seismic traces associated to the positions along the LineGeometry2d. Refer to getTraceRange() for Array2d orientation. The Array2d must be sized properly in accordance with the trace and Z range. The Array2d must be the same data type as the native storage data type. No automatic data type conversions are performed. " +
			"\n@param startPosition identifies the starting trace " +
			"\n@param endPosition identifies the last trace " +
			"\n@param data two-dimensional array of seismic data " +
			"\n@throws Exception invalid input arguments or data could not be updated")]
		void setTraceRange(uint startPosition, uint endPosition, DataArray2d data);
		#endregion Method setTraceRange
		
		
		#region Method getTraces
		/// <summary>
		/// Retrieve specific seismic traces identified by their positions
		/// along the LineGeometry2d. The data is returned as a 
		/// two-dimensional array. Axis1 is the trace positions (varies 
		/// slowest, ordered from tracePositions[0], to tracePositions[n-1]).
		/// Axis2 is the Z values (varies fastest, ordered from minimumZ to
		/// maximumZ).
		/// </summary>
		/// <param name="tracePositions">identifies the specific traces</param>
		/// <returns>a two-dimensional array that contains the seismic data</returns>
		/// <exception cref="ExceptionOTCApplication">invalid input arguments</exception>
		/// <exception cref="OTCUserException">invalid input arguments</exception>
		/// <exception cref="OTCSystemException">invalid input arguments</exception>
		/// <exception cref="OTCTransientException">invalid input arguments</exception>
		[Description("Retrieve specific seismic traces identified by their positions along the LineGeometry2d. The data is returned as a two-dimensional array. Axis1 is the trace positions (varies slowest, ordered from tracePositions[0], to tracePositions[n-1]). Axis2 is the Z values (varies fastest, ordered from minimumZ to maximumZ). " +
			"\n@param tracePositions identifies the specific traces " +
			"\n@return a two-dimensional array that contains the seismic data " +
			"\n@throws Exception invalid input arguments")]
		DataArray2d getTraces(uint[] tracePositions);
		#endregion Method getTraces
		
		
		#region Method setTraces
		/// <summary>
		/// Update specific seismic traces identified by their positions 
		/// along the LineGeometry2d. Refer to getTraces() for Array2d
		/// orientation. The Array2d must be sized properly in accordance
		/// with the trace and Z range. The Array2d must be the same data
		/// type as the native storage data type. No automatic data type 
		/// conversions are performed.
		/// </summary>
		/// <param name="tracePositions">identifies the specific traces</param>
		/// <param name="data">two-dimensional array of seismic data</param>
		/// <exception cref="ExceptionOTCApplication">invalid input arguments or data could not be updated</exception>
		/// <exception cref="OTCUserException">invalid input arguments or data could not be updated</exception>
		/// <exception cref="OTCSystemException">invalid input arguments or data could not be updated</exception>
		/// <exception cref="OTCTransientException">invalid input arguments or data could not be updated</exception>
		[Description("Update specific seismic traces identified by their positions along the LineGeometry2d. Refer to getTraces() for Array2d orientation. The Array2d must be sized properly in accordance with the trace and Z range. The Array2d must be the same data type as the native storage data type. No automatic data type conversions are performed. " +
			"\n@param tracePositions identifies the specific traces " +
			"\n@param data two-dimensional array of seismic data " +
			"\n@throws Exception invalid input arguments or data could not be updated")]
		void setTraces(uint[] tracePositions, DataArray2d data);
		#endregion Method setTraces
		
		
	}; 
	
} 
