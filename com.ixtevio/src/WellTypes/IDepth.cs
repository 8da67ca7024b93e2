/*
 * Declares depth and time kind enumerations and three interfaces that pair numeric data with one
 * of those kinds, so a consumer knows how to read the numbers. IDepth holds one FloatQuantity,
 * while IDepths and ITimes hold a FloatQuantities set under a single kind tag. Description
 * attributes carry the documentation text, readable at run time through System.ComponentModel
 * reflection.
 */
using System;
using System.ComponentModel;

namespace com.ixtevio.WellTypes
{
	[Description("Enumeration of depth types.\n" +
                 "@enum GALRINIA_MD Measured Depth\n" +
                 "@enum GALRINIA_TVD Total Vertical Depth (from the bore's elevation datum)\n" +
                 "@enum GALRINIA_TVDSS Total Vertical Depth SubSea (TVD from subsea elevation datum, usually Mean Sea Level, MSL)\n" +
                 "@enum GALRINIA_UNKNOWN_DEPTH Unknown depth type.")]
	public enum DepthType
	{
		/// <summary>
		/// Explicit values pin each kind to a fixed integer, so stored numbers keep their meaning
		/// if members are reordered; casting an int outside 0 to 3 still yields a DepthType with no
		/// named member.
		/// </summary>
		GALRINIA_MD = 0,
		GALRINIA_TVD = 1,
		GALRINIA_TVDSS = 2,
		/// <summary>
		/// GALRINIA_UNKNOWN_DEPTH sits last at 3, not 0, so a default DepthType is GALRINIA_MD rather than
		/// unknown.
		/// </summary>
		GALRINIA_UNKNOWN_DEPTH = 3
	}

	/// <summary>
	/// Enumeration of time types.
	/// </summary>
	[Description("Type of time values:\n" +
                 "@enum GALRINIA_ONE_WAY_TIME One way time.\n" +
                 "@enum GALRINIA_TWO_WAY_TIME Two way time.\n" +
                 "@enum GALRINIA_UNKNOWN_TIME Unknown type of time.")]
	public enum TimeType
	{
		GALRINIA_ONE_WAY_TIME = 0,
		GALRINIA_TWO_WAY_TIME = 1,
		/// <summary>
		/// A default TimeType is GALRINIA_ONE_WAY_TIME, not unknown, since one-way time is 0.
		/// </summary>
		GALRINIA_UNKNOWN_TIME = 2,
	}

	[Description("Contains a value intended for a depth of a particular depth type.\n" +
                 " value: The depth value.\n" +
                 " type: Type of depth represented by 'value'.")]
	public interface IDepth
	{
		[Description("The depth value.")]
		FloatQuantity values { get; set;}
		[Description("Type of depth represented by 'value'.")]
		DepthType type { get; set;}
	}

	[Description("Data values intended for depths.\n" +
                 " values: Data values intended for depths.\n" +
                 " type: Type of depth represented by 'values'.")]
	public interface IDepths
	{
		/// <summary>
		/// One DepthType covers every entry in values, so measured and vertical depths need
		/// separate IDepths instances.
		/// </summary>
		[Description("Data values intended for depths.")]
		FloatQuantities values { get; set;}
		[Description("Type of depth represented by 'values'.")]
		DepthType type { get; set;}
	}

	[Description("Data values intended for times.\n" +
                 " values: Data values intended for times.\n" +
                 " type: Type of depth represented by 'values'.")]
	public interface ITimes
	{
		[Description("Data values intended for times.")]
		FloatQuantities values { get; set;}
		/// <summary>
		/// One TimeType tags the whole set, so one-way and two-way times cannot share a single
		/// ITimes.
		/// </summary>
		[Description("Type of time represented by 'values'.")]
		TimeType type { get; set;}
	}
}
