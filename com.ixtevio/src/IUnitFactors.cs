/*
 * Declares the conversion record between two units named by acronym, holding four double factors A
 * through D.
 */
namespace com.ixtevio
{
	using System;
	using System.ComponentModel;
	
	[Description("Contains numeric constants for converting values in one unit to another.")]
	public interface IUnitFactors
	{

		#region Methods

		#endregion

		#region Instance Fields

		[Description("The acronym of the 'from' unit in this UnitFactors object.")]
		String fromAcronym { get; set; }
		[Description("The acronym of the target unit in this UnitFactors object.")]
		String targetAcronym { get; set; }
		/// <summary>
		/// Each factor is a separate settable Double. Keep all four together with the two acronyms,
		/// since together they describe one conversion.
		/// </summary>
		[Description("The a factor this UnitFactors object.")]
		Double ConversionFactorA { get; set; }
		[Description("The b factor this UnitFactors object.")]
		Double ConversionFactorB { get; set; }
		[Description("The c factor this UnitFactors object.")]
		Double ConversionFactorC { get; set; }
		[Description("The d factor this UnitFactors object.")]
		Double ConversionFactorD { get; set; }

		#endregion
	}
}
