namespace com.ixtevio
{
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// 
	/// IxteVio Core Devkit
	/// 
	/// Generated from:  <path>/IxteVio/Headers/OSTypes/OSSeismic/galrinia_PostStack3dClass.h</path>
	/// 
	/// Provides methods pertaining to the PostStack3d class.
	/// </summary>
	[global::System.ComponentModel.DescriptionAttribute("Provides methods pertaining to the PostStack3d class.")]
	public interface IPostStack3dClass
	{
		
		#region Method getRepositoryId
		/// <summary>
		/// Returns the PostStack3d&apos;s repository id.
		/// </summary>
		/// <returns>The PostStack3d&apos;s repository id.</returns>
		[Description("Returns the PostStack3d\'s repository id.\n@returns The PostStack3d\'s repository id.")]
		string getRepositoryId();
		#endregion Method getRepositoryId
		
		
		#region Method getEntityType
		/// <summary>
		/// Returns the PostStack3d&apos;s entity type (used when querying 
		/// for entity objects)
		/// </summary>
		/// <returns>The PostStack3d&apos;s entity type.</returns>
		[Description("Returns the PostStack3d\'s entity type (used when querying for entity objects)\n@returns The PostStack3d\'s entity type.")]
		string getEntityType();
		#endregion Method getEntityType
		
		
		#region Method getPostStack3dsInProject
		/// <summary>
		/// Return a list of all the PostStack3d objects associated with the
		/// given Project object. An empty array (size = 0) 
		/// will be returned if there are no PostStack3d associated with
		/// the given Project.
		/// </summary>
		/// <param name="aProject">the project.</param>
		/// <returns>The list of PostStack3d objects associated with the given Project.</returns>
		[Description("Return a list of all the PostStack3d objects associated with the given Project object.\nAn empty array (size = 0)  will be returned if there are no PostStack3d associated with the given Project.\n@param project the project.@returns The list of Wells associated with the given Project.")]
		com.ixtevio.PostStack3d[] getPostStack3dsInProject(com.ixtevio.Project aProject);
		#endregion Method getPostStack3dsInProject
		
		
		#region Method narrowEntity
		/// <summary>
		/// Narrows an Entity object to an PostStack3d object.
		/// </summary>
		/// <param name="entity">the entity to be narrowed to an PostStack3d object.</param>
		[Description("Narrows an Entity object to an PostStack3d object.\n@param entity the entity to be narrowed to an PostStack3d object.")]
		com.ixtevio.PostStack3d narrowEntity(com.ixtevio.Entity entity);
		#endregion Method narrowEntity
		
		
		#region Method narrowEntityArray
		/// <summary>
		/// Narrows an EntityArray object to an array of PostStack3d objects.
		/// </summary>
		/// <param name="entities">the entity array to be narrowed to an array of PostStack3d objects.</param>
		[Description("Narrows an EntityArray object to an array of PostStack3d objects.\n@param entities the entity array to be narrowed to an array of PostStack3d objects.")]
		com.ixtevio.PostStack3d[] narrowEntityArray(com.ixtevio.Entity[] entities);
		#endregion Method narrowEntityArray
		
		
		#region Method createTraceVolume
		/// <summary>
		/// Responsible for creating a new TRACE-oriented PostStack3d (volume) 
		/// seismic data cube.  Some 
		/// of these input arguments might be ignored due to vendor
		/// devkit limitations.
		/// </summary>
		/// <param name="session">owner of the object for lifecycle management 
		/// </param>
		/// <param name="parent">the 3D survey that will contain the new PostStack3d 
		/// </param>
		/// <param name="name">name to be used when creating the new PostStack3d 
		/// </param>
		/// <param name="sampleKind">seismic data description (e.g. &quot;SeismicAmplitude&quot;) 
		/// </param>
		/// <param name="sampleUnit">seismic data unit-of-measurement (nothing to do with the Z units) 
		/// </param>
		/// <param name="inlineOptimized">if true, indicates the volume should be created as inline-optimized; otherwise, crossline-optimized</param>
		/// <param name="storageDataType">format of the sample data (e.g. byte, short, long, float) 
		/// </param>
		/// <param name="numBitsPrecision">specifies the number of bits to use for the dataType. Refer to comments in the galrinia_SeismicDataset class for more details.</param>
		/// <param name="startInline">indicates where volume is located within the 3D survey</param>
		/// <param name="endInline">indicates where volume is located within the 3D survey</param>
		/// <param name="deltaInline">indicates the trace decimation with respect to the 3D survey grid</param>
		/// <param name="startXline">indicates where volume is located within the 3D survey</param>
		/// <param name="endXline">indicates where volume is located within the 3D survey</param>
		/// <param name="deltaXline">indicates the trace decimation with respect to the 3D survey grid</param>
		/// <param name="firstZ">the starting value along the Z-axis, specified in unitsZ 
		/// </param>
		/// <param name="lastZ">the ending value along the Z-axis, specified in unitsZ</param>
		/// <param name="deltaZ">the sampling interval along the Z-axis, specified in unitsZ 
		/// 
		/// The total number of samples for each trace along the Z-axis is calculated by the following: 
		/// 
		/// ((lastZ - firstZ) / deltaZ) + 1 
		/// 
		/// </param>
		/// <param name="unitsZ">identifies the unit-of-measurement along the Z-axis (e.g. ms, s, ft, m) 
		/// </param>
		/// <param name="compressionFactor">percentage between zero and one; zero indicates no compression, one indicates maximum compression</param>
		/// <returns>newly created PostStack3d object</returns>
		/// <exception cref="ExceptionOTCApplication">if invalid input arguments or the volume could not be created </exception>
		/// <exception cref="OTCUserException">if invalid input arguments or the volume could not be created </exception>
		/// <exception cref="OTCSystemException">if invalid input arguments or the volume could not be created </exception>
		/// <exception cref="OTCTransientException">if invalid input arguments or the volume could not be created </exception>
		[Description("Responsible for creating a new TRACE-oriented PostStack3d (volume) seismic data cube.  Some  of these input arguments might be ignored due to vendor devkit limitations.\n@param session owner of the object for lifecycle management  @param parent the 3D survey that will contain the new PostStack3d  @param name name to be used when creating the new PostStack3d  @param sampleKind seismic data description (e.g. \"SeismicAmplitude\")  @param sampleUnit seismic data unit-of-measurement (nothing to do with the Z units)  @param inlineOptimized if true, indicates the volume should be created as inline-optimized; otherwise, crossline-optimized @param storageDataType format of the sample data (e.g. byte, short, long, float)  @param numBitsPrecision specifies the number of bits to use for the dataType. Refer to comments in the galrinia_SeismicDataset class for more details. @param startInline indicates where volume is located within the 3D survey @param endInline indicates where volume is located within the 3D survey @param deltaInline indicates the trace decimation with respect to the 3D survey grid @param startXline indicates where volume is located within the 3D survey @param endXline indicates where volume is located within the 3D survey @param deltaXline indicates the trace decimation with respect to the 3D survey grid @param firstZ the starting value along the Z-axis, specified in unitsZ  @param lastZ the ending value along the Z-axis, specified in unitsZ @param deltaZ the sampling interval along the Z-axis, specified in unitsZ  The total number of samples for each trace along the Z-axis is calculated by the following:  ((lastZ - firstZ) / deltaZ) + 1  @param unitsZ identifies the unit-of-measurement along the Z-axis (e.g. ms, s, ft, m)  @param compressionFactor percentage between zero and one; zero indicates no compression, one indicates maximum compression @return newly created PostStack3d object @throws galrinia_UserException if invalid input arguments or the volume could not be created ")]
		com.ixtevio.PostStack3d createTraceVolume(com.ixtevio.Session session, com.ixtevio.SeismicGeometry3d parent, string name, string sampleKind, com.ixtevio.Unit sampleUnit, [MarshalAs(UnmanagedType.U1)] bool inlineOptimized, com.ixtevio.DataType storageDataType, short numBitsPrecision, float startInline, float endInline, float deltaInline, float startXline, float endXline, float deltaXline, float firstZ, float lastZ, float deltaZ, com.ixtevio.Unit unitsZ, float compressionFactor);
		#endregion Method createTraceVolume
		
		
		#region Method createSliceVolume
		/// <summary>
		/// Responsible for creating a new SLICE-oriented PostStack3d (volume) 
		/// seismic data cube.  Some 
		/// of these input arguments might be ignored due to vendor
		/// devkit limitations.
		/// </summary>
		/// <param name="session">owner of the object for lifecycle management 
		/// </param>
		/// <param name="parent">the 3D survey that will contain the new PostStack3d 
		/// </param>
		/// <param name="name">name to be used when creating the new PostStack3d 
		/// </param>
		/// <param name="sampleKind">seismic data description (e.g. &quot;SeismicAmplitude&quot;) 
		/// </param>
		/// <param name="sampleUnit">seismic data unit-of-measurement (nothing to do with the Z units) 
		/// </param>
		/// <param name="inlineOptimizedPerSlice">if true, indicates the volume should be created as inline-optimized; otherwise, crossline-optimized</param>
		/// <param name="storageDataType">format of the sample data (e.g. byte, short, long, float) 
		/// </param>
		/// <param name="numBitsPrecision">specifies the number of bits to use for the dataType. Refer to comments in the galrinia_SeismicDataset class for more details.</param>
		/// <param name="startInline">indicates where volume is located within the 3D survey</param>
		/// <param name="endInline">indicates where volume is located within the 3D survey</param>
		/// <param name="deltaInline">indicates the trace decimation with respect to the 3D survey grid</param>
		/// <param name="startXline">indicates where volume is located within the 3D survey</param>
		/// <param name="endXline">indicates where volume is located within the 3D survey</param>
		/// <param name="deltaXline">indicates the trace decimation with respect to the 3D survey grid</param>
		/// <param name="firstZ">the starting value along the Z-axis, specified in unitsZ 
		/// </param>
		/// <param name="lastZ">the ending value along the Z-axis, specified in unitsZ</param>
		/// <param name="deltaZ">the sampling interval along the Z-axis, specified in unitsZ 
		/// 
		/// The total number of samples for each trace along the Z-axis is calculated by the following: 
		/// 
		/// ((lastZ - firstZ) / deltaZ) + 1 
		/// 
		/// </param>
		/// <param name="unitsZ">identifies the unit-of-measurement along the Z-axis (e.g. ms, s, ft, m) 
		/// </param>
		/// <param name="compressionFactor">percentage between zero and one; zero indicates no compression, one indicates maximum compression</param>
		/// <returns>newly created PostStack3d object</returns>
		/// <exception cref="ExceptionOTCApplication">if invalid input arguments or the volume could not be created </exception>
		/// <exception cref="OTCUserException">if invalid input arguments or the volume could not be created </exception>
		/// <exception cref="OTCSystemException">if invalid input arguments or the volume could not be created </exception>
		/// <exception cref="OTCTransientException">if invalid input arguments or the volume could not be created </exception>
		[Description("Responsible for creating a new SLICE-oriented PostStack3d (volume) seismic data cube.  Some  of these input arguments might be ignored due to vendor devkit limitations.\n@param session owner of the object for lifecycle management  @param parent the 3D survey that will contain the new PostStack3d  @param name name to be used when creating the new PostStack3d  @param sampleKind seismic data description (e.g. \"SeismicAmplitude\")  @param sampleUnit seismic data unit-of-measurement (nothing to do with the Z units)  @param inlineOptimized if true, indicates the volume should be created as inline-optimized; otherwise, crossline-optimized @param storageDataType format of the sample data (e.g. byte, short, long, float)  @param numBitsPrecision specifies the number of bits to use for the dataType. Refer to comments in the galrinia_SeismicDataset class for more details. @param startInline indicates where volume is located within the 3D survey @param endInline indicates where volume is located within the 3D survey @param deltaInline indicates the trace decimation with respect to the 3D survey grid @param startXline indicates where volume is located within the 3D survey @param endXline indicates where volume is located within the 3D survey @param deltaXline indicates the trace decimation with respect to the 3D survey grid @param firstZ the starting value along the Z-axis, specified in unitsZ  @param lastZ the ending value along the Z-axis, specified in unitsZ @param deltaZ the sampling interval along the Z-axis, specified in unitsZ  The total number of samples for each trace along the Z-axis is calculated by the following:  ((lastZ - firstZ) / deltaZ) + 1  @param unitsZ identifies the unit-of-measurement along the Z-axis (e.g. ms, s, ft, m)  @param compressionFactor percentage between zero and one; zero indicates no compression, one indicates maximum compression @return newly created PostStack3d object @throws galrinia_UserException if invalid input arguments or the volume could not be created ")]
		com.ixtevio.PostStack3d createSliceVolume(com.ixtevio.Session session, com.ixtevio.SeismicGeometry3d parent, string name, string sampleKind, com.ixtevio.Unit sampleUnit, [MarshalAs(UnmanagedType.U1)] bool inlineOptimizedPerSlice, com.ixtevio.DataType storageDataType, short numBitsPrecision, float startInline, float endInline, float deltaInline, float startXline, float endXline, float deltaXline, float firstZ, float lastZ, float deltaZ, com.ixtevio.Unit unitsZ, float compressionFactor);
		#endregion Method createSliceVolume
		
	}; 
	
} 
