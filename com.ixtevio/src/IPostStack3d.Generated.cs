namespace com.ixtevio
{
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// 
	/// IxteVio Core Devkit
	/// 
	/// Generated from:  <path>/IxteVio/Headers/OSTypes/OSSeismic/galrinia_PostStack3d.h</path>
	/// 
	/// The PostStack3d interface represents a three dimensional array of
	/// sample values. The samples in the PostStack3d are of homogenous
	/// data type. Sample data types supported by PostStack3d are byte, 
	/// short, long, float, and double. The samples are retrieved and 
	/// written via interfaces called Accessors (supports individual 
	/// samples, traces, planes, and subvolumes). The data is written 
	/// immediately to disk, the server does not buffer the data in a 
	/// cache.
	/// </summary>
	[global::System.ComponentModel.DescriptionAttribute("The PostStack3d interface represents a three dimensional array of sample values. The samples in the PostStack3d are of homogenous data type. Sample data types supported by PostStack3d are byte, short, long, float, and double. The samples are retrieved and written via interfaces called Accessors (supports individual samples, traces, planes, and subvolumes). The data is written immediately to disk, the server does not buffer the data in a cache.")]
	public interface IPostStack3d : com.ixtevio.ISeismicDataset
	{
		
		#region Method isNil
		/// <summary>
		/// Returns true if the remote object has not been initialized.
		/// </summary>
		/// <returns>true if the remote object has not been initialized.</returns>
		[Description("Returns true if the remote object has not been initialized.\n@returns true if the remote object has not been initialized.")]
		[return:MarshalAs(UnmanagedType.U1)]
		bool isNil();
		#endregion Method isNil
		
		
		#region Method getSeismicGeometry3d
		/// <summary>
		/// Returns the SeismicGeometry3d that contains the PostStack3d.
		/// </summary>
		/// <returns>the parent SeismicGeometry3d object</returns>
		[Description("Returns the SeismicGeometry3d that contains the PostStack3d.\n@return the parent SeismicGeometry3d object")]
		com.ixtevio.SeismicGeometry3d getSeismicGeometry3d();
		#endregion Method getSeismicGeometry3d
		
		
		#region Method getStorageOrder
		/// <summary>
		/// Returns how the PostStack3d seismic &apos;bulk&apos; data is 
		/// physically stored on disk. Typically TRACE volumes are either 
		/// GALRINIA_INLINE_XLINE_Z or GALRINIA_XLINE_INLINE_Z. SLICE volumes are 
		/// either GALRINIA_Z_INLINE_XLINE or GALRINIA_Z_XLINE_INLINE.
		/// 
		/// 
		/// The storage order indicates the order of the axes, with 
		/// the slowest-changing index first and the fastest last. 
		/// Think of the three-dimensional volume represented in a one 
		/// dimensional array. The storage order indicates how the three 
		/// dimensions are mapped to the one-dimensional array. 
		/// 
		/// The ordering of the data is very important for 
		/// performance reasons and should be taken advantage of when the
		/// client application has a choice of how to access the data 
		/// from the seismic volume. 
		/// 
		/// Retrieving the data in the storage order will result in 
		/// the fastest access. For example, if the storage order is 
		/// GALRINIA_INLINE_XLINE_Z this represents a vertical orientation 
		/// with Z-axis varying fastest and Inlines varying slowest on 
		/// disk. GALRINIA_INLINE_XLINE_Z storage order represents an 
		/// Inline optimized volume. Much faster to retrieve an Inline 
		/// plane (2D data plane is comprised of the Crossline/Z 
		/// seismic amplitude values) as opposed to retrieving a 
		/// Crossline plane (2D data plane is comprised of the 
		/// Inline/Z seismic amplitude values). 
		/// 
		/// The devkit and operating system can perform the read much more
		/// efficiently reading the data in the same order that it is 
		/// physically stored on disk.
		/// 
		/// </summary>
		/// <returns>the volume&apos;s storage order for optimal access </returns>
		[Description("Returns how the PostStack3d seismic \'bulk\' data is physically stored on disk. Typically TRACE volumes are either GALRINIA_INLINE_XLINE_Z or GALRINIA_XLINE_INLINE_Z. SLICE volumes are either GALRINIA_Z_INLINE_XLINE or GALRINIA_Z_XLINE_INLINE.\n <P> " +
			"The storage order indicates the order of the axes, with the slowest-changing index first and the fastest last. Think of the three-dimensional volume represented in a one dimensional array. The storage order indicates how the three dimensions are mapped to the one-dimensional array. <P> " +
			"The ordering of the data is very important for performance reasons and should be taken advantage of when the client application has a choice of how to access the data from the seismic volume. <P> " +
			"Retrieving the data in the storage order will result in the fastest access. For example, if the storage order is GALRINIA_INLINE_XLINE_Z this represents a vertical orientation with Z-axis varying fastest and Inlines varying slowest on disk. GALRINIA_INLINE_XLINE_Z storage order represents an Inline optimized volume. Much faster to retrieve an Inline plane (2D data plane is comprised of the Crossline/Z seismic amplitude values) as opposed to retrieving a Crossline plane (2D data plane is comprised of the Inline/Z seismic amplitude values). <P> " +
			"The devkit and operating system can perform the read much more efficiently reading the data in the same order that it is physically stored on disk. " +
			"@return the volume\'s storage order for optimal access ")]
		new com.ixtevio.SeismicType.VolumeStorageOrder getStorageOrder();
		#endregion Method getStorageOrder
		
		
		#region Method getStorageOrganization
		/// <summary>
		/// Returns a more generalized description related to how the seismic 
		/// data is stored on disk (TRACE, SLICE, BRICK).
		/// </summary>
		/// <returns>the volume&apos;s organization</returns>
		[Description("Returns a more generalized description related to how the seismic data is stored on disk (TRACE, SLICE, BRICK).\n@return the volume\'s organization")]
		new com.ixtevio.SeismicType.VolumeStorageType getStorageOrganization();
		#endregion Method getStorageOrganization
		
		
		#region Method getNumInlines
		/// <summary>
		/// Returns the volume&apos;s number of inlines.
		/// </summary>
		/// <returns>the volume&apos;s number of inlines</returns>
		[Description("Returns the volume\'s number of inlines.\n@return the volume\'s number of inlines")]
		uint getNumInlines();
		#endregion Method getNumInlines
		
		
		#region Method getNumXlines
		/// <summary>
		/// Returns volume&apos;s number of crosslines.
		/// </summary>
		/// <returns>the volume&apos;s number of crosslines.</returns>
		[Description("Returns volume\'s number of crosslines.\n@return the volume\'s number of crosslines.")]
		uint getNumXlines();
		#endregion Method getNumXlines
		
		
		#region Method getInlineRange
		/// <summary>
		/// Return the start inline, end inline, and delta inline as a 
		/// NumericRange class.
		/// </summary>
		/// <returns>the start inline, end inline, and delta inline as a NumericRange class.</returns>
		[Description("Return the start inline, end inline, and delta inline as a NumericRange class.\n@return the start inline, end inline, and delta inline as a NumericRange class.")]
		new com.ixtevio.NumericRange getInlineRange();
		#endregion Method getInlineRange
		
		
		#region Method getXlineRange
		/// <summary>
		/// Return the start xline, end xline, and delta xline as a 
		/// NumericRange class.
		/// </summary>
		/// <returns>the start xline, end xline, and delta xline as a NumericRange class.</returns>
		[Description("Return the start xline, end xline, and delta xline as a NumericRange class.\n@return the start xline, end xline, and delta xline as a NumericRange class.")]
		new com.ixtevio.NumericRange getXlineRange();
		#endregion Method getXlineRange
		
		
		#region Method getExtent
		/// <summary>
		/// Return the volume&apos;s extent in the specified coordinate system.
		/// These values represent the volume extents which the volume is
		/// constrained (e.g. the volume can not grow beyond these extents).
		/// Extent is returned in the form of an array of points (total 8) 
		/// where first four points lie in minimum Z (time/depth) plane and 
		/// last four points  lie in maximum Z (time/depth) plane.
		/// 
		/// The first point in the sequence identifies the volume&apos;s
		/// origin. All other points are in relation to this origin. The first
		/// does not imply the minimum and the last does not imply the 
		/// maximum. The points are returned in the following order: 
		/// 
		/// <ul>
		/// <li>(first Inline, first Crossline, minimum Z) - volume origin
		/// <li>(last  Inline, first Crossline, minimum Z)
		/// <li>(last  Inline, last  Crossline, minimum Z)
		/// <li>(first Inline, last  Crossline, minimum Z)
		/// <li>(first Inline, first Crossline, maximum Z)
		/// <li>(last  Inline, first Crossline, maximum Z)
		/// <li>(last  Inline, last  Crossline, maximum Z)
		/// <li>(first Inline, last  Crossline, maximum Z)
		/// </ul>
		/// 
		/// If cs is null, it will return the extent in the PostStack3d&apos;s 
		/// SeismicBinGrid coordinate system. This is a very useful method,
		/// some common coordinate systems to use are the survey&apos;s and 
		/// volume&apos;s MapTime (XYT), MapDepth (XYD), bin/grid/time, and 
		/// bin/grid/depth.
		/// </summary>
		/// <param name="cs">the specified coordinate system</param>
		/// <returns>the extent in the specified coordinate system (cs)</returns>
		/// <exception cref="ExceptionOTCApplication">if invalid input arguments or a transformation error</exception>
		/// <exception cref="OTCUserException">if invalid input arguments or a transformation error</exception>
		/// <exception cref="OTCSystemException">if invalid input arguments or a transformation error</exception>
		/// <exception cref="OTCTransientException">if invalid input arguments or a transformation error</exception>
		[Description("Return the volume\'s extent in the specified coordinate system. These values represent the volume extents which the volume is constrained (e.g. the volume can not grow beyond these extents). Extent is returned in the form of an array of points (total 8) where first four points lie in minimum Z (time/depth) plane and last four points  lie in maximum Z (time/depth) plane.\n <P> " +
			"The first point in the sequence identifies the volume\'s origin. All other points are in relation to this origin. The first does not imply the minimum and the last does not imply the maximum. The points are returned in the following order: <ul> <li>(first Inline, first Crossline, minimum Z) - volume origin <li>(last  Inline, first Crossline, minimum Z) <li>(last  Inline, last  Crossline, minimum Z) <li>(first Inline, last  Crossline, minimum Z) <li>(first Inline, first Crossline, maximum Z) <li>(last  Inline, first Crossline, maximum Z) <li>(last  Inline, last  Crossline, maximum Z) <li>(first Inline, last  Crossline, maximum Z) </ul> <P> " +
			"If cs is null, it will return the extent in the PostStack3d\'s  SeismicBinGrid coordinate system. This is a very useful method, some common coordinate systems to use are the survey\'s and volume\'s MapTime (XYT), MapDepth (XYD), bin/grid/time, and bin/grid/depth. " +
			"@param cs the specified coordinate system " +
			"@return the extent in the specified coordinate system (cs) " +
			"@throws galrinia_UserException if invalid input arguments or a transformation error ")]
		com.ixtevio.CoordinateArray getExtent(com.ixtevio.CoordSystem cs);
		#endregion Method getExtent
		
		
		#region Method getActualExtent
		/// <summary>
		/// Very similar to the getExtent() method except this returns
		/// the bounding box where seismic data exists in the volume. 
		/// 
		/// It is possible the dataset was created with a large extent but 
		/// the dataset hasn&apos;t been fully populated. This reflects 
		/// the bounding box of existing traces. If the dataset is fully 
		/// populated, the getExtent() and getActualExtent() will return 
		/// identical results.
		/// 
		/// Not all vendor stores support the concept of actual extents in
		/// which case the returned extent will be identical to getExtent().
		/// </summary>
		/// <returns>the actual extents where seismic traces exist </returns>
		[Description("Very similar to the getExtent() method except this returns the bounding box where seismic data exists in the volume. It is possible the dataset was created with a large extent but the dataset hasn\'t been fully populated. This reflects the bounding box of existing traces. If the dataset is fully populated, the getExtent() and getActualExtent() will return identical results. Not all vendor stores support the concept of actual extents in which case the returned extent will be identical to getExtent().\n @return the actual extents where seismic traces exist ")]
		new com.ixtevio.CoordinateArray getActualExtent(com.ixtevio.CoordSystem cs);
		#endregion Method getActualExtent
		
		
	}; 
	
} 
