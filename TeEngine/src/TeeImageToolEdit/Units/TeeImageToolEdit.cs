/*
 * Registers the chart image tool editor class with the VCL class registry, so that it can be
 * looked up by name.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace TeeImageToolEdit.Units
{

// TeeImageToolEdit
public sealed class TeeImageToolEdit
{
	// INITIALIZATION
	/// <summary>Initializes object</summary>
	static TeeImageToolEdit()
	{
		// Invoked once by the runtime before the class is first used, so this registration always
		// precedes any lookup.
		RegisterImageToolEditor();
	}
	
	/// <summary>Registers editors</summary>
	public static void RegisterImageToolEditor()
	{
		// Image Edit
		Classes.RegisterClass(TChartImageToolEditor.ChartImageToolEditorRegistration.Prototype);
	}
}
}
