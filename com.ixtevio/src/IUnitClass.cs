/*
 * Declares class-level access to units by acronym: lookup, an existence test, and declaration of a
 * new unit from conversion factors relative to a reference unit.
 */
namespace com.ixtevio
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	[Description("Provides methods related to the Unit class.")]
	public interface IUnitClass
	{

		#region Methods

		[Description("Creates a Unit object from the given acronym.\n @param acronym an acronym that uniquely defines the unit.\n @returns The Unit object for the given acronym.\n @throws Exception Can not create a unit from the provided acronym.\n")]
		Unit getUnit(String acronym);
		/// <summary>
		/// Returns a one-byte marshaled bool. Testing here first avoids the exception getUnit
		/// raises for an acronym it cannot resolve.
		/// </summary>
		[Description("Return true if the unit exists in IxteVio.\n @returns true if the unit exists in IxteVio.\n")]
		[return: MarshalAs(UnmanagedType.U1)]
		bool unitExist(String acronym);
		/// <summary>
		/// reference is a Unit handle, so obtain it first, for example through getUnit. The
		/// unitFactor values describe the new unit relative to that reference.
		/// </summary>
		[Description("Creates in IxteVio a new Unit with the given name, acronym, and description.\n @param acronym The acronym of the unit.\n @param name The name of the unit.\n @param description The description of the unit.\n @param unitFactor The unit factors for the unit.\n @param reference the reference unit to be used to declare new Unit.\n @returns The declared Unit.\n @throws Exception Can not declare a new Unit from the provided data.")]
		Unit declareUnit(String acronym, String name, String description, UnitFactors unitFactor, Unit reference);
		#endregion
	}
}
