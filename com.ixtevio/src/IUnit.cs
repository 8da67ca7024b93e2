/*
 * Declares a handle to one unit of measure. It exposes identifying strings, tests for
 * convertibility and unitlessness, conversion of values and quantity objects into this unit, and
 * the factors for such a conversion. Every transform method treats this Unit as the target. Scalar
 * transforms take the source unit as an argument, while quantity transforms take no separate unit
 * argument.
 */
namespace com.ixtevio
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	[Description("The primary interface for examining, comparing, and converting between existing unit instances")]
	public interface IUnit
	{

		#region Methods

		/// <summary>
		/// The bool is marshaled as one byte (U1). A true result marks a handle with no initialized
		/// remote unit behind it.
		/// </summary>
		[Description("Returns true if the remote object has not been initialized.\n@returns true if the remote object has not been initialized.")]
		[return: MarshalAs(UnmanagedType.U1)]
		bool isNil();
		[Description("Returns this Unit's unique acronym.\n@returns The acronym of this Unit.")]
		String getAcronym();
		[Description("Returns this Unit's textual name.\n@returns The name of this Unit.")]
		String getName();
		[Description("Returns this Unit's description.\n@returns The description of this Unit.")]
		String getDescription();
		/// <summary>
		/// Use this as the test before a transform to decide whether conversion from this Unit to
		/// rhs is possible.
		/// </summary>
		[Description("Returns true if values in this Unit can be converted to values in the given Unit.\n@param rhs The unit to convert to.\n@returns true if values in this Unit can be converted to the given Unit.")]
		[return: MarshalAs(UnmanagedType.U1)]
		bool isConvertableTo(Unit rhs);
		[Description("Returns true if this Unit is a unitless unit.\n@returns true if this Unit is a unitless unit.")]
		[return: MarshalAs(UnmanagedType.U1)]
		bool isUnitless();
		/// <summary>
		/// Conversion runs from the argument unit into this Unit. To turn 5 in unit u into unit t,
		/// call t.transformFloat(5, u), not u.transformFloat(5, t).
		/// </summary>
		[Description("Transforms a float value in the given unit to this unit.\n@param value The float value to be transformed.\n@param unit The unit of the float value.\n@returns The transformed float value.")]
		Single transformFloat(Single value, Unit unit);
		/// <summary>
		/// Same direction as transformFloat, in double precision.
		/// </summary>
		[Description("Transforms a double value in the given unit to this unit.\n@param value The double value to be transformed.\n@param unit The unit of the double value.\n@returns The transformed double value.")]
		Double transformDouble(Double value, Unit unit);
		/// <summary>
		/// Returns a new object and leaves from as it was. The plural Quantities variants below do
		/// the same for whole collections.
		/// </summary>
		[Description("Transforms the FloatQuantity object to a new FloatQuantity object with value in this unit.\n@param from The FloatQuantity to be transformed.\n@returns The transformed FloatQuantity.")]
		FloatQuantity transformFloatQuantity(FloatQuantity from);
		[Description("Transforms the DoubleQuantity object to a new DoubleQuantity object with value in this unit.\n@param from The DoubleQuantity to be transformed.\n@returns The transformed DoubleQuantity.")]
		DoubleQuantity transformDoubleQuantity(DoubleQuantity from);
		[Description("Transforms the FloatQuantities object to a new FloatQuantities object with values in this unit.\n@param from The FloatQuantities to be transformed.\n@returns The transformed FloatQuantities.")]
		FloatQuantities transformFloatQuantities(FloatQuantities from);
		[Description("Transforms the DoubleQuantities object to a new DoubleQuantities object with values in this unit.\n@param from The DoubleQuantities to be transformed.\n@returns The transformed DoubleQuantities.")]
		DoubleQuantities transformDoubleQuantities(DoubleQuantities from);
		/// <summary>
		/// Declared deprecated in favor of transformToFactors, which has the same parameter and
		/// result type.
		/// </summary>
		[Description("Returns the UnitFactors to be used when converting the given unit to this Unit object's unit.\n@param unit The unit to be converted to this Unit.\n@returns The unit factors to be used for conversionDEPRECATED INTERFACE. Use transformToFactors instead.")]
		UnitFactors tranformToFactors(Unit unit);
		/// <summary>
		/// The result describes the conversion from the argument unit to this Unit, which matches
		/// the fromAcronym and targetAcronym fields of UnitFactors.
		/// </summary>
		[Description("Returns the UnitFactors to be used when converting the given unit to this Unit object's unit.\n@param unit The unit to be converted to this Unit.\n@returns The unit factors to be used for conversion")]
		UnitFactors transformToFactors(Unit unit);
		#endregion
	}
}
