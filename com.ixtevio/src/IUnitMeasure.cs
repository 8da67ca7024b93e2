/*
 * Declares a group of related units of one measure type: its type string, member units, base unit,
 * a membership test, and ways to add units.
 */
namespace com.ixtevio
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	[Description("Grouping of related units.")]
	public interface IUnitMeasure
	{

		#region Methods

		[Description("Returns the type of the unit measure.\n@returns the type of the unit measure.")]
		String getType();
		[Description("Returns the list of units for the unit measure.\n@returns the list of units for the unit measure.")]
		Unit[] getUnits();
		[Description("Returns the base unit for the unit measure.\n@returns the base unit for the unit measure.")]
		Unit getBaseUnit();
		/// <summary>
		/// Membership is checked against the unit list, so a unit added through addUnit or addUnits
		/// tests true here afterwards. The result is marshaled as a one-byte bool.
		/// </summary>
		[Description("Returns true if the provided unit is part of this UnitMeasure object's list of units.\n@param mUnit The unit to be checked.\n@returns true if the unit is in this UnitMeasure object's list of units.")]
		[return: MarshalAs(UnmanagedType.U1)]
		bool isType(Unit mUnit);
		/// <summary>
		/// Adding is idempotent: a duplicate unit is ignored, and addUnits likewise tolerates units
		/// already present.
		/// </summary>
		[Description("Adds a unit to this UnitMeasure object's list of units.\nThe method has no effect if the unit already exists in the list\n@param unit The unit to be added.")]
		void addUnit(Unit unit);
		[Description("Adds the given units to this UnitMeasure object's list of units.\nThe method does not fail if any units already exist in the list\n@param unit The list of units to be added.")]
		void addUnits(Unit[] unit);

		#endregion
	}
}
