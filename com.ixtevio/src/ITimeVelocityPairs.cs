/*
 * Declares a time/velocity function from well velocity data as a WellTypes.Times array and a
 * Velocities array, each read and set on its own.
 */
namespace com.ixtevio
{
	using System;
	using System.ComponentModel;
	
	[Description("Contains the time and a velocity array, representing a time/velocity function, from the well velocity data. ")]
	public interface ITimeVelocityPairs
	{

		#region Methods

		#endregion

		#region Instance Fields

		[Description("Array of time values.")]
		WellTypes.Times times { get; set; }
		[Description("Array of velocity values.")]
		Velocities velocities { get; set; }

		#endregion
	}
}
