namespace com.ixtevio
{
	using System;
	using System.ComponentModel;
	
	/// <summary>
	/// 
	/// IxteVio Core Devkit
	/// 
	/// Generated from:  <path>/IxteVio/Headers/OSTypes/OSAccessors/galrinia_PostStack3dBoundedAccessor.h</path>
	/// 
	/// The PostStack3dBoundedAccessor class provides common behavior for
	/// controlling the amount of data to read/write. The data can be
	/// bounded by the Inline, Crossline, and Z ranges.
	/// </summary>
	[global::System.ComponentModel.DescriptionAttribute("The PostStack3dBoundedAccessor class provides common behavior for controlling the amount of data to read/write. The data can be bounded by the Inline, Crossline, and Z ranges.")]
	public interface IPostStack3dBoundedAccessor : com.ixtevio.IPostStack3dAccessor
	{
		
		#region Method getInlineRange
		/// <summary>
		/// Return the inline range that controls which inlines are 
		/// read/written by the accessors. Starting inline, ending inline,
		/// and the delta inline are returned in the NumericRange structure.
		/// By default, the start and end are the first and last inlines
		/// of the referenced PostStack3d so the clients have access to the
		/// full set of inlines.
		/// </summary>
		/// <returns>the numeric range describing the possible valid inline values</returns>
		[Description("Return the inline range that controls which inlines are read/written by the accessors. Starting inline, ending inline, and the delta inline are returned in the NumericRange structure. By default, the start and end are the first and last inlines of the referenced PostStack3d so the clients have access to the full set of inlines. " +
			"\n@return the numeric range describing the possible valid inline values")]
		NumericRange getInlineRange();
		#endregion Method getInlineRange
		
		
		#region Method setInlineRange
		/// <summary>
		/// Set the inline range to control which inlines are read/written
		/// by the accessors. The startInline does not have to be less than
		/// the endInline.  The start and end values do not imply minimum
		/// and maximum. This method should only be used if you want to
		/// read/write fewer inlines than what is contained in the 
		/// PostStack3d.
		/// </summary>
		/// <param name="startInline">the first inline to access</param>
		/// <param name="endInline">the last inline to access</param>
		/// <exception cref="ExceptionOTCApplication">invalid input arguments</exception>
		/// <exception cref="OTCUserException">invalid input arguments</exception>
		/// <exception cref="OTCSystemException">invalid input arguments</exception>
		/// <exception cref="OTCTransientException">invalid input arguments</exception>
		[Description("Set the inline range to control which inlines are read/written by the accessors. The startInline does not have to be less than the endInline.  The start and end values do not imply minimum and maximum. This method should only be used if you want to read/write fewer inlines than what is contained in the PostStack3d. " +
			"\n@param startInline the first inline to access " +
			"\n@param endInline the last inline to access " +
			"\n@throws Exception invalid input arguments")]
		void setInlineRange(float startInline, float endInline);
		#endregion Method setInlineRange
		
		
		#region Method getXlineRange
		/// <summary>
		/// Return the crossline range that controls which crosslines are
		/// read/written by the accessors. Starting crossline, ending 
		/// crossline, and the delta crossline are returned in the 
		/// NumericRange structure. By default, the start and end are the
		/// first and last crosslines of the referenced PostStack3d so the
		/// clients have access to the full set of crosslines.
		/// </summary>
		/// <returns>the numeric range describing the possible valid crossline values</returns>
		[Description("Return the crossline range that controls which crosslines are read/written by the accessors. Starting crossline, ending crossline, and the delta crossline are returned in the NumericRange structure. By default, the start and end are the first and last crosslines of the referenced PostStack3d so the clients have access to the full set of crosslines. " +
			"\n@return the numeric range describing the possible valid crossline values")]
		NumericRange getXlineRange();
		#endregion Method getXlineRange
		
		
		#region Method setXlineRange
		/// <summary>
		/// Set the crossline range that controls which crosslines are read and written by the
		/// accessors. As with setInlineRange, the start crossline does not have to be less than the
		/// end crossline, and start and end do not imply minimum and maximum; a start of 200 and an
		/// end of 100 walks the crosslines in descending order. The default is the first and last
		/// crosslines of the referenced PostStack3d, so call this only to read or write fewer
		/// crosslines than the volume holds. Data arrays passed to the set methods of derived
		/// accessors must be sized to match the crossline count this range yields, so change it
		/// before building such arrays, not after. On a plane accessor created with an
		/// GALRINIA_BGA_XLINE orientation, or a trace set accessor created with a sample axis of
		/// GALRINIA_BGA_Z or GALRINIA_BGA_INLINE, this method must not be called. Invalid arguments raise
		/// ExceptionOTCApplication, OTCUserException, OTCSystemException or OTCTransientException.
		/// </summary>
		void setXlineRange(float startXline, float endXline);
		#endregion Method setXlineRange
		
		
		#region Method getZRange
		/// <summary>
		/// Return the Z range that controls which Z values are read/written 
		/// by the accessors. The minZ will be less than or equal to the 
		/// maxZ. By default, the min and max are the first and last Z values
		/// of the referenced PostStack3d so the clients have access to the
		/// full set of samples along the trace. The Z-axis unit-of-
		/// measurement can be retrieved and changed by using methods on the
		/// PostStackAccessor parent class.
		/// </summary>
		/// <returns>an NumericRange structure containing minZ, maxZ, and deltaZ</returns>
		[Description("Return the Z range that controls which Z values are read/written by the accessors. The minZ will be less than or equal to the maxZ. By default, the min and max are the first and last Z values of the referenced PostStack3d so the clients have access to the full set of samples along the trace. The Z-axis unit-of-measurement can be retrieved and changed by using methods on the PostStackAccessor parent class. " +
			"\n@return an NumericRange structure containing minZ, maxZ, and deltaZ")]
		NumericRange getZRange();
		#endregion Method getZRange
		
		
		#region Method setZRange
		/// <summary>
		/// Set the Z range to control which Z values are read/written 
		/// by the accessors. The minZ must be less than or equal to the maxZ.
		/// This method should only be used if you want to read/write 
		/// fewer trace samples than what is contained in the PostStack3d.
		/// The Z-axis unit-of-measurement can be retrieved and changed by 
		/// using methods on the PostStackAccessor parent class.
		/// </summary>
		/// <param name="minZ">the minimum Z to access</param>
		/// <param name="maxZ">the maximum Z to access</param>
		/// <exception cref="ExceptionOTCApplication">invalid input arguments</exception>
		/// <exception cref="OTCUserException">invalid input arguments</exception>
		/// <exception cref="OTCSystemException">invalid input arguments</exception>
		/// <exception cref="OTCTransientException">invalid input arguments</exception>
		[Description("Set the Z range to control which Z values are read/written by the accessors. The minZ must be less than or equal to the maxZ. This method should only be used if you want to read/write fewer trace samples than what is contained in the PostStack3d. The Z-axis unit-of-measurement can be retrieved and changed by using methods on the PostStackAccessor parent class. " +
			"\n@param minZ the minimum Z to access " +
			"\n@param maxZ the maximum Z to access " +
			"\n@throws Exception invalid input arguments")]
		void setZRange(float minZ, float maxZ);
		#endregion Method setZRange
		
	}; 
	
} 
