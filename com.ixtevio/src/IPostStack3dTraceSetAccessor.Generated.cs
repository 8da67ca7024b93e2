namespace com.ixtevio
{
	using System;
	using System.ComponentModel;
	
	/// <summary>
	/// 
	/// IxteVio Core Devkit
	/// 
	/// Generated from:  <path>/IxteVio/Headers/OSTypes/OSAccessors/galrinia_PostStack3dTraceSetAccessor.h</path>
	/// 
	/// PostStack3d trace set accessor that can be used to retrieve an
	/// arbitrary collection of traces. Typically this is used when
	/// retrieving vertical traces, not horizontal traces.
	/// </summary>
	[global::System.ComponentModel.DescriptionAttribute("PostStack3d trace set accessor that can be used to retrieve an arbitrary collection of traces. Typically this is used when retrieving vertical traces, not horizontal traces.")]
	public interface IPostStack3dTraceSetAccessor : com.ixtevio.IPostStack3dBoundedAccessor
	{
		
		#region Method getTraces
		/// <summary>
		/// Retrieve specific seismic traces identified by the input
		/// Point2d array. The data is returned as a two-dimensional array.
		/// The sampleAxis, specified at construction time, determines 
		/// which samples are to be retrieved:
		/// GALRINIA_BGA_Z
		///    - the points[i[.x must be an inline value, points[i[.y must be
		///      a crossline value
		///    - axis1 is vertical traces identified by the (inline, crossline) pairs 
		///      (varies slowest, ordered from points[0[ to points[n-1[), axis2
		///      is Z (varies fastest, ordered from minZ to maxZ)
		///    - not allowed to call the setInlineRange() or setXlineRange() methods
		/// GALRINIA_BGA_INLINE
		///    - the points[i[.x must be a crossline value, points[i[.y must be
		///      a Z value
		///    - axis1 is horizontal traces identified by the (crossline, Z) pairs 
		///      (varies slowest, ordered from points[0[ to points[n-1[), axis2
		///      is inlines (varies fastest, ordered from startInline to endInline)
		///    - not allowed to call the setXlineRange() or setZRange() methods
		/// GALRINIA_BGA_XLINE
		///    - the points[i[.x must be an inline value, points[i[.y must be
		///      a Z value
		///    - axis1 is horizontal traces identified by the (inline, Z) pairs 
		///      (varies slowest, ordered from points[0[ to points[n-1[), axis2
		///      is crosslines (varies fastest, ordered from startXline to endXline)
		///    - not allowed to call the setInlineRange() or setZRange() methods
		/// </summary>
		/// <param name="points">contains the trace identifiers for retrieving seismic data</param>
		/// <returns>a two-dimensional data array that contains the seismic data</returns>
		/// <exception cref="ExceptionOTCApplication">invalid input arguments or data could not be updated</exception>
		/// <exception cref="OTCUserException">invalid input arguments or data could not be updated</exception>
		/// <exception cref="OTCSystemException">invalid input arguments or data could not be updated</exception>
		/// <exception cref="OTCTransientException">invalid input arguments or data could not be updated</exception>
		[Description("Retrieve specific seismic traces identified by the input Point2d array. The data is returned as a two-dimensional array. The sampleAxis, specified at construction time, determines which samples are to be retrieved:  GALRINIA_BGA_Z    - the points[i[.x must be an inline value, points[i[.y must be a crossline value    - axis1 is vertical traces identified by the (inline, crossline) pairs      (varies slowest, ordered from points[0[ to points[n-1[), axis2      is Z (varies fastest, ordered from minZ to maxZ)    - not allowed to call the setInlineRange() or setXlineRange() methods  GALRINIA_BGA_INLINE    - the points[i[.x must be a crossline value, points[i[.y must be a Z value    - axis1 is horizontal traces identified by the (crossline, Z) pairs      (varies slowest, ordered from points[0[ to points[n-1[), axis2      is inlines (varies fastest, ordered from startInline to endInline)    - not allowed to call the setXlineRange() or setZRange() methods  GALRINIA_BGA_XLINE    - the points[i[.x must be an inline value, points[i[.y must be a Z value    - axis1 is horizontal traces identified by the (inline, Z) pairs      (varies slowest, ordered from points[0[ to points[n-1[), axis2      is crosslines (varies fastest, ordered from startXline to endXline)    - not allowed to call the setInlineRange() or setZRange() methods " +
			"\n@param points contains the trace identifiers for retrieving seismic data " +
			"\n@return a two-dimensional data array that contains the seismic data " +
			"\n@throws Exception invalid input arguments or data could not be updated")]
		DataArray2d getTraces(Point2d[] points);
		#endregion Method getTraces
		
		
		#region Method setTraces
		/// <summary>
		/// Update specific seismic traces identified by the input
		/// Point2d array. 
		/// 
		/// Refer to the comments in getTraces() to understand
		/// the association between the input points and the sampleAxis
		/// constructor argument. The data array must contain values
		/// in the PostStack3d&apos;s native storage data type. No automatic 
		/// data type conversions are performed. The input data array
		/// size must match the current accessor configuration based on
		/// the size of the input points and the accessor ranges.
		/// </summary>
		/// <param name="points">contains the trace identifiers for retrieving seismic data</param>
		/// <param name="data">a two-dimensional data array that contains the seismic data</param>
		/// <exception cref="ExceptionOTCApplication">invalid input arguments or data could not be updated</exception>
		/// <exception cref="OTCUserException">invalid input arguments or data could not be updated</exception>
		/// <exception cref="OTCSystemException">invalid input arguments or data could not be updated</exception>
		/// <exception cref="OTCTransientException">invalid input arguments or data could not be updated</exception>
		[Description("Update specific seismic traces identified by the input Point2d array. Refer to the comments in getTraces() to understand the association between the input points and the sampleAxis constructor argument. The data array must contain values in the PostStack3d\'s native storage data type. No automatic data type conversions are performed. The input data array size must match the current accessor configuration based on the size of the input points and the accessor ranges. " +
			"\n@param points contains the trace identifiers for retrieving seismic data " +
			"\n@param data a two-dimensional data array that contains the seismic data " +
			"\n@throws Exception invalid input arguments or data could not be updated")]
		void setTraces(Point2d[] points, DataArray2d data);
		#endregion Method setTraces
		
	}; 
	
} 
