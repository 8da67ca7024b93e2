/*
 * Declares a named statistic together with the fraction of data sampled, the date it was
 * calculated, and one or more values.
 */
namespace com.ixtevio
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	[Description("Contains statistic attributes.")]
	public interface IStatistic
	{

		#region Methods

		#endregion

		#region Instance Fields

		[Description("The  statistic name.\n")]
		String name { get; set; }
		/// <summary>
		/// Ranges from 0 to 1. For example, 0.5 means half the samples went into the value, and 0
		/// marks a statistic that has not been computed.
		/// </summary>
		[Description("Indicates the accuracy of the statistic, in other words, how much data was sampled when calculating the statistic.\n Valid values are between 0 and 1.\n A value of 0 means the statistic was not calculated and doesn't exist yet.\n A value of 1 means the statistic is 100% accurate, all samples values were used. ")]
		Single percentSampled { get; set; }
		[Description(" Indicates when the statistic was calculated.  A 'null' date indicates the statistic was not calculated and doesn't  exist yet. ")]
		Date dateCalculated { get; set; }
		/// <summary>
		/// The setter marshals the array as a SafeArray across the interop boundary.
		/// </summary>
		[Description("One or more values associated to the statistic \n")]
		Double[] values { get; [param: MarshalAs(UnmanagedType.SafeArray)] set; }

		#endregion
	}
}
