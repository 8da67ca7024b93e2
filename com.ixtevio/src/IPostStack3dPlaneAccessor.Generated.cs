namespace com.ixtevio
{
	using System;
	using System.ComponentModel;
	
	/// <summary>
	/// 
	/// IxteVio Core Devkit
	/// 
	/// Generated from:  <path>/IxteVio/Headers/OSTypes/OSAccessors/galrinia_PostStack3dPlaneAccessor.h</path>
	/// 
	/// PostStack3d plane accessor can be used for reading/writing a
	/// two-dimensional plane of seismic data. This accessor is
	/// mainly used for accessing vertical (e.g. inline, crossline) 
	/// planes and horizontal (e.g. Z) planes. Methods defined on the 
	/// parent class controls the size of the two-dimensional plane.
	/// </summary>
	[global::System.ComponentModel.DescriptionAttribute("PostStack3d plane accessor can be used for reading/writing a two-dimensional plane of seismic data. This accessor is mainly used for accessing vertical (e.g. inline, crossline) planes and horizontal (e.g. Z) planes. Methods defined on the parent class controls the size of the two-dimensional plane.")]
	public interface IPostStack3dPlaneAccessor : com.ixtevio.IPostStack3dBoundedAccessor
	{
		
		#region Method getPlane
		/// <summary>
		/// Retrieve a two-dimensional plane of seismic data.
		/// 
		/// If the accessor was created with a planeOrientation of:
		///  GALRINIA_BGA_INLINE 
		///    - the plane input argument must be a valid inline value
		///    - axis1 is crosslines (varies slowest, ordered from 
		///      startXline to endXline), axis2 is Z (varies 
		///      fastest, ordered from minZ to maxZ)
		///    - not allowed to call the setInlineRange() method
		/// GALRINIA_BGA_XLINE
		///    - the plane input argument must be a valid crossline value
		///    - axis1 is inlines (varies slowest, ordered from 
		///      startInline to endInline), axis2 is Z (varies 
		///      fastest, ordered from minZ to maxZ)
		///    - not allowed to call the setXlineRange() method
		/// GALRINIA_BGA_Z
		///    - the plane input argument must be a valid Z value
		///    - axis1 is inlines (varies slowest, ordered from 
		///      startInline to endInline), axis2 is crosslines (varies 
		///      fastest, ordered from startXline to endXline)
		///    - not allowed to call the setZRange() method
		/// </summary>
		/// <param name="plane">a valid inline, crossline, Z value that depending on the planeOrientation that was used when the accessor was created</param>
		/// <returns>a two-dimensional array that contains the seismic data</returns>
		/// <exception cref="ExceptionOTCApplication">invalid input arguments</exception>
		/// <exception cref="OTCUserException">invalid input arguments</exception>
		/// <exception cref="OTCSystemException">invalid input arguments</exception>
		/// <exception cref="OTCTransientException">invalid input arguments</exception>
		[Description("Retrieve a two-dimensional plane of seismic data. If the accessor was created with a planeOrientation of:  GALRINIA_BGA_INLINE    - the plane input argument must be a valid inline value    - axis1 is crosslines (varies slowest, ordered from      startXline to endXline), axis2 is Z (varies      fastest, ordered from minZ to maxZ)    - not allowed to call the setInlineRange() method  GALRINIA_BGA_XLINE    - the plane input argument must be a valid crossline value    - axis1 is inlines (varies slowest, ordered from      startInline to endInline), axis2 is Z (varies      fastest, ordered from minZ to maxZ)    - not allowed to call the setXlineRange() method  GALRINIA_BGA_Z    - the plane input argument must be a valid Z value    - axis1 is inlines (varies slowest, ordered from      startInline to endInline), axis2 is crosslines (varies      fastest, ordered from startXline to endXline)    - not allowed to call the setZRange() method " +
			"\n@param plane a valid inline, crossline, Z value that depending on the planeOrientation that was used when the accessor was created " +
			"\n@return a two-dimensional array that contains the seismic data " +
			"\n@throws Exception invalid input arguments")]
		DataArray2d getPlane(float plane);
		#endregion Method getPlane
		
		
		#region Method setPlane
		/// <summary>
		/// Update a two-dimensional plane of seismic data. The data array
		/// must contain values in the PostStack3d&apos;s native storage 
		/// data type. No automatic data type conversions are performed.
		/// Refer to the getPlane() method for DataArray2d orientation and
		/// valid input plane arguments.
		/// 
		/// If the accessor was created with a planeOrientation of:
		///  GALRINIA_BGA_INLINE 
		///    - the input data array must be sized exactly the same as the 
		///      current crossline and Z ranges
		/// GALRINIA_BGA_XLINE
		///    - the input data array must be sized exactly the same as the 
		///      current inline and Z ranges
		/// GALRINIA_BGA_Z
		///    - the input data array must be sized exactly the same as the 
		///      current inline and crossline ranges
		/// </summary>
		/// <param name="plane">a valid inline, crossline, Z value that depending on the planeOrientation that was used when the accessor was created</param>
		/// <param name="data">two-dimensional array that contains the seismic data</param>
		/// <exception cref="ExceptionOTCApplication">invalid input arguments or data could not be updated</exception>
		/// <exception cref="OTCUserException">invalid input arguments or data could not be updated</exception>
		/// <exception cref="OTCSystemException">invalid input arguments or data could not be updated</exception>
		/// <exception cref="OTCTransientException">invalid input arguments or data could not be updated</exception>
		[Description("Update a two-dimensional plane of seismic data. The data array must contain values in the PostStack3d\'s native storage data type. No automatic data type conversions are performed. Refer to the getPlane() method for DataArray2d orientation and valid input plane arguments. If the accessor was created with a planeOrientation of:  GALRINIA_BGA_INLINE    - the input data array must be sized exactly the same as the      current crossline and Z ranges  GALRINIA_BGA_XLINE    - the input data array must be sized exactly the same as the      current inline and Z ranges  GALRINIA_BGA_Z    - the input data array must be sized exactly the same as the      current inline and crossline ranges " +
			"\n@param plane a valid inline, crossline, Z value that depending on the planeOrientation that was used when the accessor was created " +
			"\n@param a two-dimensional array that contains the seismic data " +
			"\n@throws Exception invalid input arguments or data could not be updated")]
		void setPlane(float plane, DataArray2d data);
		#endregion Method setPlane
		
	}; 
	
} 
