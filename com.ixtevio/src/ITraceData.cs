/*
 * Declares one well trace as sample values, their vertical positions and the kind of position,
 * with a string form.
 */
namespace com.ixtevio
{
	using System;
	using System.ComponentModel;
	
	[Description("The trace, the index and the kind of index:\n  index: The vertical positions of the corresponding sample values.\n  trace: The sample values that was measured along the well bore.\n  ikind: the type of vertical positions.")]
	public interface ITraceData
	{

		#region Methods

		[Description("Returns a string representation of this object.")]
		String ToString();

		#endregion

		#region Instance Fields

		FloatQuantities index { get; set; }
		FloatQuantitiesSeq trace { get; set; }
		/// <summary>
		/// ikind tells how to read index, so set the two together.
		/// </summary>
		IndexKind ikind { get; set; }

		#endregion
	}
}
