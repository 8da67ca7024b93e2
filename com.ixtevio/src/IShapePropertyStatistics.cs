/*
 * Declares a record that ties a property name to its Statistic values and the share of its data
 * that is null.
 */
namespace com.ixtevio
{
	using System;
	using System.ComponentModel;
	
	[Description("Contains statistics associated to a specific property.")]
	public interface IShapePropertyStatistics
	{

		#region Methods

		#endregion

		#region Instance Fields

		[Description("Property name.")]
		String propertyName { get; set; }
		[Description("Contains the statistic values.")]
		Statistic[] statistics { get; set; }
		/// <summary>
		/// A fraction despite the name: 0.25 means a quarter of the data is null, not a quarter of
		/// one percent.
		/// </summary>
		[Description("Percentage of null data.A fractional number between 0 and 1. 0 indicates no null data, .5 indicates 50% null, 1 indicates 100% null.")]
		Single percentageNull { get; set; }

		#endregion
	}
}
