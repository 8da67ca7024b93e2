/*
 * Instance wrapper that forwards each call unchanged to the matching static method on Unit. COM
 * clients reach unit lookup, existence checks and declaration through IUnitClass, since no class
 * interface is generated.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
	[ClassInterface(ClassInterfaceType.None)]
	public class UnitClass : IUnitClass
	{
		[Description("Creates a Unit object from the given acronym.\n @param acronym an acronym that uniquely defines the unit.\n @returns The Unit object for the given acronym.\n @throws Exception Can not create a unit from the provided acronym.\n")]
		public virtual Unit getUnit(string acronym)
		{
			// Lookup and any failure for an unknown acronym come from Unit.getUnit.
			return Unit.getUnit(acronym);
		}
		
		/// <summary>
		/// The result is marshalled as a one-byte boolean rather than the default four-byte Win32
		/// BOOL.
		/// </summary>
		[Description("Return true if the unit exists in IxteVio.\n @returns true if the unit exists in IxteVio.\n")]
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool unitExist(string acronym)
		{
			return Unit.unitExist(acronym);
		}
		
		[Description("Creates in IxteVio a new Unit with the given name, acronym, and description.\n @param acronym The acronym of the unit.\n @param name The name of the unit.\n @param description The description of the unit.\n @param unitFactor The unit factors for the unit.\n @param reference the reference unit to be used to declare new Unit.\n @returns The declared Unit.\n @throws Exception Can not declare a new Unit from the provided data.")]
		public virtual Unit declareUnit(string acronym, string name, string description, UnitFactors unitFactor, Unit reference)
		{
			// Arguments pass through as given; any validation or exception comes from
			// Unit.declareUnit.
			return Unit.declareUnit(acronym, name, description, unitFactor, reference);
		}
	}
}
