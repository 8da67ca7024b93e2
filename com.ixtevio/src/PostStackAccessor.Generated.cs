namespace com.ixtevio
{
	using System.ComponentModel;
	
	/// <summary>
	/// 
	/// IxteVio Core Devkit
	/// 
	/// Generated from:  <path>/IxteVio/Headers/OSTypes/OSAccessors/galrinia_PostStackAccessor.h</path>
	/// 
	/// This is an abstract class that provides common
	/// functionality for its derived classes which are
	/// the PostStack2d and PostStack3d accessor classes.
	/// </summary>
	[global::System.ComponentModel.DescriptionAttribute("This is an abstract class that provides common functionality for its derived classes which are the PostStack2d and PostStack3d accessor classes.")]
	public interface IPostStackAccessor
	{
		
		#region Method getDataType
		/// <summary>
		/// Return the data type that will be used when retrieving seismic data.
		/// This will be the native storage data type unless the setDataType()
		/// method has already been called.
		/// </summary>
		/// <returns>the data type that will be used when retrieving seismic data</returns>
		[Description("Return the data type that will be used when retrieving seismic data. This will be the native storage data type unless the setDataType() method has already been called. " +
			"\n@return the data type that will be used when retrieving seismic data")]
		com.ixtevio.DataType getDataType();
		#endregion Method getDataType
		
		
		#region Method setDataType
		/// <summary>
		/// Set the datatype to be used when retrieving seimsic data.  This is 
		/// always initialized to the datatype of the associated dataset 
		/// </summary>
		[Description("Set the datatype to be used when retrieving seimsic data.  This is  always initialized to the datatype of the associated dataset ")]
		void setDataType(com.ixtevio.DataType dataType);
		#endregion Method setDataType
		
		
		#region Method getStorageDataType
		/// <summary>
		/// Return the native storage data type. This identifies the data type
		/// that must be used when updating seismic data.
		/// </summary>
		/// <returns>the storage data type</returns>
		[Description("Return the native storage data type. This identifies the data type that must be used when updating seismic data. " +
			"\n@return the storage data type")]
		com.ixtevio.DataType getStorageDataType();
		#endregion Method getStorageDataType
		
		
		#region Method getUnitsZ
		/// <summary>
		/// Return the Z-axis units-of-measurement. This is important because
		/// any method that has Z input arguments will be expected to be in 
		/// these units. The native Z units are returned if the setUnitsZ()
		/// method has not been called.
		/// </summary>
		/// <returns>the current Z-axis units-of-measurement</returns>
		[Description("Return the Z-axis units-of-measurement. This is important because any method that has Z input arguments will be expected to be in these units. The native Z units are returned if the setUnitsZ() method has not been called. " +
			"\n@return the current Z-axis units-of-measurement")]
		com.ixtevio.Unit getUnitsZ();
		#endregion Method getUnitsZ
		
		
		#region Method setUnitsZ
		/// <summary>
		/// Set the Z-axis units-of-measurement.  This call causes all methods taking 
		/// Z input arguements expect values to be in these units 
		/// </summary>
		[Description("Set the Z-axis units-of-measurement.  This call causes all methods taking  Z input arguements expect values to be in these units ")]
		void setUnitsZ(com.ixtevio.Unit unitsZ);
		#endregion Method setUnitsZ
		
		
		#region Method setClipShiftScaleAttributes
		/// <summary>
		/// Set the scale function used to retrieve data from the data store.
		/// The ScaleFunction object gives the clients more control for 
		/// clipping, shifting, and scaling when retrieving the data. The
		/// default scale function will be in force until this function
		/// is called. The default function does nothing if retrieving
		/// the data in its native storage data type.  However, if the
		/// access and storage data types don&apos;t match then a ScaleFunction
		/// will be automatically created to handle the data type conversions.
		/// This method is provided if the clients want to override the 
		/// default behavior.
		/// </summary>
		/// <param name="sf">new scale function to use when retrieving seismic data</param>
		/// <exception cref="ExceptionOTCApplication">invalid input arguments</exception>
		/// <exception cref="OTCUserException">invalid input arguments</exception>
		/// <exception cref="OTCSystemException">invalid input arguments</exception>
		/// <exception cref="OTCTransientException">invalid input arguments</exception>
		[Description("Set the scale function used to retrieve data from the data store. The ScaleFunction object gives the clients more control for clipping, shifting, and scaling when retrieving the data. The default scale function will be in force until this function is called. The default function does nothing if retrieving the data in its native storage data type.  However, if the access and storage data types don\'t match then a ScaleFunction will be automatically created to handle the data type conversions. This method is provided if the clients want to override the default behavior. " +
			"\n@param sf new scale function to use when retrieving seismic data " +
			"\n@throws UserException invalid input arguments")]
		void setClipShiftScaleAttributes(ClipShiftScaleAttributes sf);
		#endregion Method setClipShiftScaleAttributes
		
		
		#region Method getClipShiftScaleAttributes
		/// <summary>
		/// Return the clipShiftScaleAttributes used for the last call to
		/// setClipShiftScaleAttributes(). This does not
		/// return the scaling parameters that are automatically created.
		/// </summary>
		/// <returns>the scale parameters used in last call to setScaleFunction</returns>
		[Description("Return the clipShiftScaleAttributes used for the last call to setClipShiftScaleAttributes(). This does not return the scaling parameters that are automatically created. " +
			"\n@return the scale parameters used in last call to setScaleFunction")]
		ClipShiftScaleAttributes getClipShiftScaleAttributes();
		#endregion Method getClipShiftScaleAttributes
		
		
	}; 
	
} 
