/*
 * Declares a time/depth function from well velocity data as two arrays held side by side, times
 * and depths, each read and set on its own.
 */
namespace com.ixtevio
{
	using System;
	using System.ComponentModel;
	
	[Description("Contains the time and a depth array, representing the time/depth function, from the well velocity data.")]
	public interface ITimeDepthPairs
	{

		#region Methods

		#endregion

		#region Instance Fields

		[Description("Array of time values.")]
		WellTypes.Times times { get; set; }
		[Description("Array of depth values.")]
		WellTypes.Depths depths { get; set; }

		#endregion
	}
}
